/*
 * Keeps the typed markers (drops, waypoints, landmarks and divert points) in one table, told apart
 * by typedmarkerlookupid and ordered by Isequence with Id breaking ties. Readers map rows to DTOs.
 * The resequencing methods load the tracked rows of one kind, renumber Isequence from 1 and save.
 * The screen methods choose IWG config items with a query and change their 800 or 640 layout cell
 * or watch value through one shared helper. Most errors are logged and come back as ERROR text or
 * an empty list.
 */
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;

namespace DorraFen.Core.Services
{
    /// <summary>
    /// Typed map markers (drops, waypoints, landmarks) and the screen layouts of the IWG items.
    /// </summary>
    public abstract partial class DALMELIAAircraftService
    {
        /// <summary>The typedmarkerlookup rows the schema ships.</summary>
        protected const int DropsKind = 1, WaypointsKind = 2, LandmarksKind = 3, DivertPointsKind = 4;

        /// <summary>
        /// ToList returns entities the context tracks, so changing their Isequence and calling
        /// SaveChanges writes the new order back.
        /// </summary>
        private List<Typedmarker> MarkersOfKind(int kind) =>
            _context.Typedmarkers.Where(m => m.Typedmarkerlookupid == kind).OrderBy(m => m.Isequence).ThenBy(m => m.Id).ToList();

        private static TypedMarkerDTO ToTypedMarkerDTO(Typedmarker m) => new()
        {
            pointname = m.Name, Latitude = m.Latitude, Longitude = m.Longitude, SequenceNumber = m.Isequence.ToString(),
            waypoint = m.waypoint, emergencypoint = m.Emergencypoint, typedmarkerlookupid = m.Typedmarkerlookupid
        };

        /// <summary>
        /// Makes the waypoint named arg1 the first of the sequence; the waypoints after it follow
        /// in their order, then those that were before it.
        /// </summary>
        public string SetNextWayPointAndReSequence(string arg1)
        {
            try
            {
                var points = MarkersOfKind(WaypointsKind);
                // When several waypoints share the name, FindIndex picks the first one in the
                // current order; an unknown name changes nothing.
                var next = points.FindIndex(p => p.Name == arg1);
                if (next < 0)
                    return "ERROR: no waypoint " + arg1;
                // Rotates the order. Example: with A,B,C,D and arg1 C (index 2), C gets 1, D gets
                // 2, A gets 3 and B gets 4.
                for (var i = 0; i < points.Count; i++)
                    points[(next + i) % points.Count].Isequence = i + 1;
                _context.SaveChanges();
                return arg1 + " is the next waypoint";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetNextWayPointAndReSequence");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>Reverses the waypoint sequence; returns the number of waypoints.</summary>
        public int ReversePoints()
        {
            var points = MarkersOfKind(WaypointsKind);
            // Example: A,B,C becomes C=1, B=2, A=3. With no waypoints nothing changes and 0 is
            // returned.
            for (var i = 0; i < points.Count; i++)
                points[points.Count - 1 - i].Isequence = i + 1;
            _context.SaveChanges();
            return points.Count;
        }

        // Screen layouts: arg1 of SetAvailableToEmpty and SetWatch is the iwgconfig id of the item;
        // a cell is given as "row,col" (SetAvailableToEmpty's arg2) or as row arg1 and col arg2
        // (SetEmpty). Only the IWG items (iwgtype 0) are laid out.
        public string Screen800SetAvailableToEmpty(string arg1, string arg2) =>
            ChangeScreenItem("Screen800SetAvailableToEmpty", q => ItemById(q, arg1), i => (i.scrn800row, i.scrn800col) = Cell(arg2));

        /// <summary>
        /// Clears every IWG item in that cell, not just one, and the answer lists all of their ids.
        /// </summary>
        public string Screen800SetEmpty(string arg1, string arg2) =>
            ChangeScreenItem("Screen800SetEmpty", q => { var (r, c) = Cell(arg1 + "," + arg2); return q.Where(i => i.scrn800row == r && i.scrn800col == c); },
                i => (i.scrn800row, i.scrn800col) = (null, null));

        /// <summary>
        /// arg2 must be an integer; a bad value throws inside the helper's try and comes back as
        /// ERROR text.
        /// </summary>
        public string Screen800SetWatch(string arg1, string arg2) =>
            ChangeScreenItem("Screen800SetWatch", q => ItemById(q, arg1), i => i.scrn800watch = int.Parse(arg2));

        public string Screen640SetAvailableToEmpty(string arg1, string arg2) =>
            ChangeScreenItem("Screen640SetAvailableToEmpty", q => ItemById(q, arg1), i => (i.scrn640row, i.scrn640col) = Cell(arg2));

        public string Screen640SetEmpty(string arg1, string arg2) =>
            ChangeScreenItem("Screen640SetEmpty", q => { var (r, c) = Cell(arg1 + "," + arg2); return q.Where(i => i.scrn640row == r && i.scrn640col == c); },
                i => (i.scrn640row, i.scrn640col) = (null, null));

        private static IQueryable<Iwgconfig> ItemById(IQueryable<Iwgconfig> items, string arg)
        {
            // int.Parse throws on text that is not a number. This runs inside ChangeScreenItem's
            // try, so the caller gets an ERROR answer.
            var id = int.Parse(arg);
            return items.Where(i => i.Id == id);
        }

        private static (int?, int?) Cell(string rowCol)
        {
            // Example: "3,4" gives (3, 4). Parts after the second are ignored, and fewer than two
            // parts throws, which the caller's try catches.
            var parts = rowCol.Split(',');
            return (int.Parse(parts[0]), int.Parse(parts[1]));
        }

        private string ChangeScreenItem(string what, Func<IQueryable<Iwgconfig>, IQueryable<Iwgconfig>> find, Action<Iwgconfig> change)
        {
            try
            {
                // The iwgtype 0 filter is applied before the caller's filter, so items of other
                // types are never found or changed. Example answer: "Screen800SetEmpty: item 7,9".
                var items = find(_context.Iwgconfigs.Where(i => i.iwgtype == 0)).ToList();
                // When nothing matches, nothing changes and nothing is saved.
                if (items.Count == 0)
                    return "ERROR: " + what + ": no such IWG item";
                items.ForEach(change);
                _context.SaveChanges();
                return what + ": item " + string.Join(",", items.Select(i => i.Id));
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService " + what);
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Adds the markers of arg1 (a JSON list of TypedMarkerDTO); a SequenceNumber that is not a
        /// number takes the marker's place in the list.
        /// </summary>
        public string SetTypedMarkers(string arg1)
        {
            try
            {
                // Markers are only added: existing rows, even of the same kind, stay in place.
                var markers = JsonConvert.DeserializeObject<List<TypedMarkerDTO>>(arg1);
                // i is the marker's place in the list, so a non-numeric SequenceNumber at index 1
                // becomes Isequence 2. A numeric value is kept as given, even if another marker
                // already uses it.
                _context.Typedmarkers.AddRange(markers.Select((m, i) => new Typedmarker
                {
                    Name = m.pointname, Latitude = m.Latitude, Longitude = m.Longitude,
                    Isequence = int.TryParse(m.SequenceNumber, out var seq) ? seq : i + 1,
                    waypoint = m.waypoint, Emergencypoint = m.emergencypoint, Typedmarkerlookupid = m.typedmarkerlookupid
                }));
                _context.SaveChanges();
                return markers.Count + " markers stored";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetTypedMarkers");
                // GetBaseException gives the innermost message, such as the database's own error
                // wrapped inside an update exception.
                return "ERROR: " + ex.GetBaseException().Message;
            }
        }

        public IEnumerable<TypedMarkerDTO> GetTypedMarkers()
        {
            try
            {
                // AsEnumerable makes the DTO mapping run in memory on the fetched rows. ToList
                // runs the query here, so its errors reach this catch rather than the caller.
                return _context.Typedmarkers.OrderBy(m => m.Typedmarkerlookupid).ThenBy(m => m.Isequence).ThenBy(m => m.Id)
                    .AsEnumerable().Select(ToTypedMarkerDTO).ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetTypedMarkers");
                return Enumerable.Empty<TypedMarkerDTO>();
            }
        }

        /// <summary>
        /// The drops, then the midpoints between successive drops (named "A-B", of no stored
        /// kind), then the divert points.
        /// </summary>
        public IEnumerable<TypedMarkerDTO> GetTypedMarkerDropsMidDivertPts()
        {
            try
            {
                var drops = MarkersOfKind(DropsKind).Select(ToTypedMarkerDTO).ToList();
                // Zip with Skip(1) pairs each drop with the next one: A,B,C give A-B and B-C, and
                // zero or one drop gives no midpoints. Midpoints set only the name and position,
                // so the other DTO fields keep their defaults.
                var mids = drops.Zip(drops.Skip(1), (a, b) =>
                {
                    var mid = new LatLonPoint(a.Latitude, a.Longitude).MidpointTo(new LatLonPoint(b.Latitude, b.Longitude));
                    return new TypedMarkerDTO { pointname = a.pointname + "-" + b.pointname, Latitude = mid.Latitude, Longitude = mid.Longitude };
                });
                return drops.Concat(mids).Concat(MarkersOfKind(DivertPointsKind).Select(ToTypedMarkerDTO)).ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetTypedMarkerDropsMidDivertPts");
                return Enumerable.Empty<TypedMarkerDTO>();
            }
        }

        /// <summary>Deletes the markers of one kind, given by its typedmarkerlookup id or name.</summary>
        public string DeleteMarkersFromDB(string arg1)
        {
            try
            {
                // All lookup rows are read into memory so the id can be matched as text and the
                // name without regard to case. Both "2" and any casing of a kind's name select it,
                // and the first match in read order wins.
                var kind = _context.Typedmarkerlookups.AsEnumerable()
                    .FirstOrDefault(k => k.Id.ToString() == arg1 || string.Equals(k.Name, arg1, StringComparison.OrdinalIgnoreCase));
                if (kind == null)
                    return "ERROR: no marker kind " + arg1;
                // ExecuteDelete removes the rows in the database directly; SaveChanges is not
                // needed.
                var deleted = _context.Typedmarkers.Where(m => m.Typedmarkerlookupid == kind.Id).ExecuteDelete();
                return deleted + " " + kind.Name + " deleted";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService DeleteMarkersFromDB");
                return "ERROR: " + ex.Message;
            }
        }

        public IEnumerable<DropDTO> GetDrops() => PointsOfKind(DropsKind, "GetDrops",
            m => new DropDTO { pointname = m.Name, Latitude = m.Latitude, Longitude = m.Longitude, SequenceNumber = m.Isequence.ToString() });

        public IEnumerable<WaypointDTO> GetWaypoints() => PointsOfKind(WaypointsKind, "GetWaypoints",
            m => new WaypointDTO { pointname = m.Name, Latitude = m.Latitude, Longitude = m.Longitude, SequenceNumber = m.Isequence.ToString() });

        public IEnumerable<LandmarkDTO> GetLandmarks() => PointsOfKind(LandmarksKind, "GetLandmarks",
            m => new LandmarkDTO { pointname = m.Name, Latitude = m.Latitude, Longitude = m.Longitude, SequenceNumber = m.Isequence.ToString() });

        private IEnumerable<T> PointsOfKind<T>(int kind, string what, Func<Typedmarker, T> toDTO)
        {
            try
            {
                // ToList runs the query inside the try, so a database error returns an empty list
                // instead of escaping when the caller enumerates.
                return MarkersOfKind(kind).Select(toDTO).ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService " + what);
                return Enumerable.Empty<T>();
            }
        }
    }
}
