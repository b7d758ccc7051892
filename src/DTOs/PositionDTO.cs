/*
 * Position record for map display. Its single factory stamps a fresh GUID, uses the tail number as
 * the name, sets the fixed type 'Aircraft' and keeps the raw IWG line as Tag.
 */
using System;
using static DorraFen.Core.DTOs.PositionDTO;

namespace DorraFen.Core.DTOs
{
    public class PositionDTO
    {
        public enum PositionTypes
        {
            Aircraft
        }

        public string? id { get; set; }
        public string? detailed_record_id { get; set; }
        public string? name { get; set; } //  string? Tail;
        public DateTime timestamp { get; set; }
        public string? type { get; set; } //  string? track_id;

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public string? Tag { get; set; }

        /// <summary>
        /// Relabels the timestamp's Kind as UTC without shifting its clock value. Each call creates
        /// a new id, so two calls on the same data give different records.
        /// </summary>
        public static PositionDTO FromAircraftDataDTO(AircraftDataDTO dto)
        {
            return new PositionDTO()
            {
                id = Guid.NewGuid().ToString(),
                Latitude = dto.Latitude,
                Longitude = dto.Longitude,
                name = dto.TailNumber,
                timestamp = System.DateTime.SpecifyKind(dto.Timestamp, DateTimeKind.Utc),
                type = PositionTypes.Aircraft.ToString(),
                Tag = dto.IWG_RAW
            };
        }

    }
}
