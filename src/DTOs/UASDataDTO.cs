/*
 * A flat, non-nullable record of one UAS telemetry sample, built from a parsed IWGDTO by
 * FromIWGDTO. The copy renames two values: COG becomes Heading and SOG becomes GroundSpeed.
 */
namespace DorraFen.Core.DTOs
{
    public class UASDataDTO
    {
        public int UASDataId { get; set; }
        public int UASTypeId { get; set; }
        public DateTime Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double BatteryRemaining { get; set; }

        // New Properties
        public int FlightTimeMinutesRemaining { get; set; }
        public int FlightTimeMs { get; set; }
        public double Heading { get; set; }
        public double Track { get; set; }
        public double AirSpeedTrue { get; set; }
        public double AirSpeedInd { get; set; }
        public double GroundSpeed { get; set; }
        public double WindSpeed { get; set; }
        public double WindDirection { get; set; }
        public double AirTemp { get; set; }

        public double Humidity { get; set; }
        public double Pressure { get; set; }
        public double SeaSurfaceTemp { get; set; }

        public string? UAS_RAW { get; set; }
        public string? flightid { get; set; }
        public double LaserAlt { get; set; }
        /// <summary>
        /// RadioSignal and LastComms stay nullable here, though FromIWGDTO always passes a value
        /// for both.
        /// </summary>
        public int? RadioSignal { get; set; }
        public int? LastComms { get; set; }

        public string? SettingsSelectedUasToDisplay { get; set; }

        /// <summary>
        /// Unwraps each nullable with .Value, which throws InvalidOperationException on null.
        /// IWGDTO sets Altitude only for ALTIS and BLSFT tails and can leave SOG, COG, AirTemp and
        /// the wind values null. The source must therefore be such a tail with numeric fields.
        /// UASDataId, UASTypeId and SettingsSelectedUasToDisplay are not set here and keep their
        /// defaults.
        /// </summary>
        public static UASDataDTO FromIWGDTO(IWGDTO dto)
        {
            double AirSpeedIndex = -1;
            int column = 4;
            double.TryParse(dto[column], out AirSpeedIndex);

            return new UASDataDTO
            {
                Timestamp = dto.Timestamp,
                Latitude = dto.Latitude,
                Longitude = dto.Longitude,
                Altitude = dto.Altitude.Value,
                BatteryRemaining = dto.BatteryRemaining.Value,
                FlightTimeMinutesRemaining = dto.FlightTimeMinutesRemaining.Value,
                FlightTimeMs = dto.FlightTimeMs.Value,
                Heading = dto.COG.Value,
                Track = dto.Track.Value,
                AirSpeedTrue = dto.AirSpeedTrue.Value,
                AirSpeedInd = dto.AirSpeedInd.Value,
                GroundSpeed = dto.SOG.Value,
                WindSpeed = dto.WindSpeed.Value,
                WindDirection = dto.WindDirection.Value,
                AirTemp = dto.AirTemp.Value,
                Humidity = dto.Humidity.Value,
                Pressure = dto.Pressure.Value,                
                SeaSurfaceTemp = dto.SeaSurfaceTemp.Value,
                UAS_RAW = dto.UAS_RAW,
                flightid = dto.flightid,
                LaserAlt = dto.LaserAlt.Value,
                RadioSignal = dto.RadioSignal.Value,
                LastComms = dto.LastComms.Value
            };
        }
    }
}
