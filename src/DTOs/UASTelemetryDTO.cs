/*
 * Holds one aircraft's type, optional telemetry, GPS time, heading and flight minutes left, and
 * also gives that GPS time as a Unix value.
 */
using System;

using OMAO.Common.Extensions;

namespace DorraFen.Core.DTOs
{
    public record UASTelemetryDTO
    {
        public string UASType { get; set; } = string.Empty;

        public Telemetry? Telemetry { get; set; }
        
        public DateTime GPSTimestamp { get; set; }

        /// <summary>
        /// Recomputed from GPSTimestamp on every read and has no setter.
        /// </summary>
        public double UnixTimestamp => GPSTimestamp.ToUnixDate(true);

        public double Heading { get; set; }

        public int FlightTimeMinutesRemaining { get; set; }
    }
}
