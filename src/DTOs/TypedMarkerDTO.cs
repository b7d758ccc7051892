/*
 * Holds a named map marker with coordinates and optional integer flags and a lookup id, all
 * defaulting to empty text or zero.
 */
namespace DorraFen.Core.DTOs
{
    public class TypedMarkerDTO
    {
        public string pointname { get; set; } = "";
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string SequenceNumber { get; set; } = "";
        public int? waypoint { get; set; } = 0;
        public int? emergencypoint { get; set; } = 0;
        public int? typedmarkerlookupid { get; set; } = 0;

    }
}
