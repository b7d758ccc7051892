/*
 * Checks the typed-marker routes, where a marker's kind number picks its group: in these tests 1
 * is a drop, 2 a waypoint, 3 a landmark and 4 a divert point. Reset clears the typedmarker table
 * and posts the given markers as URL-escaped JSON to SetTypedMarkers, asserting the count it
 * reports, so each test starts from a known set. The tests then read markers back by kind, move
 * the start of the waypoint route, reverse it, delete one kind, compute drop midpoints through the
 * service, and check that the screen routes change only the Iwgconfig rows they name.
 */
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DorraFen.Core.Tests;

[Collection("App")]
public class MarkerTests(AppFixture app)
{
    /// <summary>
    /// Position and sequence default to zero and empty, enough for tests that only look at names
    /// and order.
    /// </summary>
    private static TypedMarkerDTO M(string name, int kind, double lat = 0, double lon = 0, string seq = "") =>
        new() { pointname = name, typedmarkerlookupid = kind, Latitude = lat, Longitude = lon, SequenceNumber = seq };

    private void Reset(params TypedMarkerDTO[] markers)
    {
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM typedmarker"));
        Assert.Equal(markers.Length + " markers stored", app.Get<string>("/api/SetTypedMarkers?arg1=" + Uri.EscapeDataString(JsonConvert.SerializeObject(markers))));
    }

    /// <summary>
    /// Only names are kept, so the route's order can be compared directly with an expected list.
    /// </summary>
    private List<string> Waypoints() => app.Get<List<WaypointDTO>>("/api/GetWaypoints").Select(w => w.pointname).ToList();

    [Fact]
    public void SetMarkersComeBackAllAndByKindInSequence()
    {
        Reset(M("WP2", 2, 27, -82, "2"), M("D1", 1, 25.5, -80.25), M("WP1", 2, 26, -81, "1"), M("LM1", 3, 30.1, -77.4), M("DV1", 4));

        // Markers come back grouped by kind, and waypoints by sequence number: WP1 (sequence 1)
        // precedes WP2 (sequence 2) although it was posted after it.
        Assert.Equal(["D1", "WP1", "WP2", "LM1", "DV1"], app.Get<List<TypedMarkerDTO>>("/api/GetTypedMarkers").Select(m => m.pointname));
        var drop = Assert.Single(app.Get<List<DropDTO>>("/api/GetDrops"));
        Assert.Equal(("D1", 25.5, -80.25), (drop.pointname, drop.Latitude, drop.Longitude));
        Assert.Equal(["WP1", "WP2"], Waypoints());
        var landmark = Assert.Single(app.Get<List<LandmarkDTO>>("/api/GetLandmarks"));
        Assert.Equal(("LM1", 30.1, -77.4), (landmark.pointname, landmark.Latitude, landmark.Longitude));
        // A marker with no kind is rejected with an ERROR text instead of being stored.
        Assert.StartsWith("ERROR", app.Get<string>("/api/SetTypedMarkers?arg1=" + Uri.EscapeDataString("[{\"pointname\":\"X\"}]")));
    }

    [Fact]
    public void SetNextWayPointStartsTheSequenceThereAndKeepsTheRoute()
    {
        Reset(M("WP1", 2, seq: "1"), M("WP2", 2, seq: "2"), M("WP3", 2, seq: "3"), M("WP4", 2, seq: "4"));

        Assert.Equal("WP3 is the next waypoint", app.Get<string>("/api/SetNextWayPoint?arg1=WP3"));
        // The route is rotated, not cut: WP3 and WP4 lead, and WP1 and WP2 follow in their old
        // order.
        Assert.Equal(["WP3", "WP4", "WP1", "WP2"], Waypoints());
        // An unknown waypoint name gives ERROR.
        Assert.StartsWith("ERROR", app.Get<string>("/api/SetNextWayPoint?arg1=WP9"));
    }

    [Fact]
    public void ReversePointsReversesTheWaypointSequence()
    {
        Reset(M("WP1", 2, seq: "1"), M("WP2", 2, seq: "2"), M("WP3", 2, seq: "3"), M("D1", 1));

        // Only the three waypoints are renumbered; the drop D1 is not counted, so the route
        // answers 3.
        Assert.Equal("3", app.Get<string>("/api/GetFromMDS?arg1=ReversePoints"));
        Assert.Equal(["WP3", "WP2", "WP1"], Waypoints());
    }

    [Fact]
    public void DeleteMarkersFromDBRemovesOneKindOnly()
    {
        Reset(M("D1", 1), M("WP1", 2), M("WP2", 2), M("LM1", 3));

        // arg1 is the kind number; kind 2 removes both waypoints and leaves the drop and the
        // landmark.
        Assert.Equal("2 Waypoints deleted", app.Get<string>("/api/DeleteMarkersFromDB?arg1=2"));
        Assert.Equal(["D1", "LM1"], app.Get<List<TypedMarkerDTO>>("/api/GetTypedMarkers").Select(m => m.pointname));
        // A kind that is not a number gives ERROR.
        Assert.StartsWith("ERROR", app.Get<string>("/api/DeleteMarkersFromDB?arg1=Nothing"));
    }

    [Fact]
    public void DropsMidpointsAndDivertPoints()
    {
        // D1 at (0, 0) and D2 at (0, 90) give a midpoint at (0, 45); the waypoint WP1 is not part
        // of the result.
        Reset(M("D1", 1, 0, 0, "1"), M("D2", 1, 0, 90, "2"), M("DV1", 4, 10, 10), M("WP1", 2));

        using var scope = app.Services.CreateScope();
        var points = scope.ServiceProvider.GetRequiredService<INOAAAircraftService>().GetTypedMarkerDropsMidDivertPts().ToList();

        // Drops come first in sequence order, then the midpoint named after the two drops it
        // joins, then the divert point.
        Assert.Equal(["D1", "D2", "D1-D2", "DV1"], points.Select(p => p.pointname));
        Assert.Equal((0, 45), (Math.Round(points[2].Latitude, 6), Math.Round(points[2].Longitude, 6)));
    }

    [Fact]
    public void ScreenRoutesChangeOnlyTheRowTheyName()
    {
        // a has both screen positions set and must be emptied; b starts empty and is given
        // positions; other has another iwgtype but the same 800 position as a.
        Iwgconfig a = new() { iwgtype = 0, scrn800row = 1, scrn800col = 1, scrn640row = 1, scrn640col = 1 },
            b = new() { iwgtype = 0 }, other = new() { iwgtype = 2, scrn800row = 1, scrn800col = 1 };
        app.Db(db => db.Iwgconfigs.AddRange(a, b, other));

        // The SetEmpty routes name a screen row and column rather than an id, yet they clear a and
        // leave other at (1, 1), so only rows of iwgtype 0 are matched.
        foreach (var route in new[] { $"Screen800SetAvailableToEmpty?arg1={b.Id}&arg2=2,3", $"Screen640SetAvailableToEmpty?arg1={b.Id}&arg2=4,5",
                     $"Screen800SetWatch?arg1={b.Id}&arg2=1", "Screen800SetEmpty?arg1=1&arg2=1", "Screen640SetEmpty?arg1=1&arg2=1" })
            Assert.DoesNotContain("ERROR", app.Get<string>("/api/" + route));

        // The tuple holds the 800 row, 800 column, 800 watch, 640 row and 640 column, in that
        // order.
        var rows = new Dictionary<int, (int?, int?, int?, int?, int?)>();
        app.Db(db => rows = db.Iwgconfigs.AsNoTracking().Where(i => i.Id == a.Id || i.Id == b.Id || i.Id == other.Id)
            .ToDictionary(i => i.Id, i => (i.scrn800row, i.scrn800col, i.scrn800watch, i.scrn640row, i.scrn640col)));
        Assert.Equal((null, null, null, null, null), rows[a.Id]);
        Assert.Equal((2, 3, 1, 4, 5), rows[b.Id]);
        Assert.Equal((1, 1, null, null, null), rows[other.Id]);
        // The rows are removed so later reads of Iwgconfigs don't find them.
        app.Db(db => db.Iwgconfigs.RemoveRange(a, b, other));
    }

    [Theory]
    [InlineData("Screen800SetAvailableToEmpty?arg1=x&arg2=1,1")]
    [InlineData("Screen640SetEmpty?arg1=99&arg2=99")]
    public void ScreenRoutesAnswerABadArgumentWithAnErrorText(string route)
    {
        // A non-numeric id and the position 99, 99 each come back as a text starting with ERROR.
        Assert.StartsWith("ERROR", app.Get<string>("/api/" + route));
    }
}
