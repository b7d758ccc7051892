using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorraFen.Core.DTOs
{
    /// <summary>
    /// Represents the HDOB DTO.
    /// </summary>
    public class HDOBDTO
    {
        /// <summary>
        /// Gets the name of the aircraft that collected the observation(s).
        /// </summary>
        /// <value>The name of the aircraft.</value>
        public string AircraftName => string.IsNullOrWhiteSpace(MissionId)
            ? ""
            : MissionId.Substring(0, MissionId.IndexOf(" ")).Trim();
        /// <summary>
        /// Gets or sets the mission identifier.
        /// </summary>
        /// <value>The mission identifier.</value>
        public string MissionId { get; set; }
        /// <summary>
        /// Gets or sets the observation number.
        /// </summary>
        /// <value>The observation number.</value>
        public int ObservationNumber { get; set; }
        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        public DateTime Timestamp { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Gets or sets the observations.
        /// </summary>
        /// <value>The observations.</value>
        public IEnumerable<HDObservationDTO> Observations { get; set; } = new List<HDObservationDTO>();
        /// <summary>
        /// Creates HDOBDTO object from provided data.
        /// </summary>
        /// <returns>The observation data object.</returns>
        /// <param name="rawDataAsStr">Raw data string.</param>
        public static HDOBDTO FromString(string rawDataAsStr)
        {
            var result = new HDOBDTO();
            var obs = new List<HDObservationDTO>();
            try
            {
                // Start at the line that holds the HDOB header
                rawDataAsStr = rawDataAsStr.Substring(rawDataAsStr.Substring(0, rawDataAsStr.IndexOf("HDOB")).LastIndexOf('\n') + 1);
                // Blank lines and lines of six characters or fewer once trimmed are dropped, so
                // every line that remains is long enough for the six-character time check.
                var lines = new Queue<string>(rawDataAsStr.Split('\n').Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => l.Trim()).Where(l => (l.Length > 6)));
                // Get MissionId, ObservationNumber AND Timestamp
                var hdobhdr = lines.Dequeue();
                result.MissionId = hdobhdr.Substring(0, 30).Trim();
                // The two-digit observation number sits at 35 and 36, before the date at index 38.
                result.ObservationNumber = int.Parse(hdobhdr.Substring(35, 2));
                // Only the date is taken from the header, so each observation's time of day is
                // added to midnight of this date.
                result.Timestamp = DateTime.ParseExact(hdobhdr.Substring(38).Trim(), "yyyyMMdd", CultureInfo.InvariantCulture);
                while (lines.Any())
                {
                    var l = lines.Dequeue().Trim();
                    // Lines that do not begin with an hhmmss time are skipped, so trailer lines do
                    // not stop the loop.
                    if (TimeSpan.TryParseExact(l.Substring(0, 6), "hhmmss", CultureInfo.InvariantCulture, out TimeSpan obstime))
                    {
                        // Every "/" (not supplied) becomes "9" so the fixed-width fields still
                        // parse as numbers; a missing value therefore shows up as a run of nines,
                        // e.g. "////" becomes 9999.
                        l = Regex.Replace(l, "/", "9");
                        var hdobobs = new HDOBDTO.HDObservationDTO()
                        {
                            Timestamp = result.Timestamp.AddTicks(obstime.Ticks),
                            Latitude = float.Parse($"{l.Substring(7, 2)}.{l.Substring(9, 2)}", CultureInfo.InvariantCulture) * (l.Substring(11, 1) == "S" ? -1 : 1),
                            Longitude = float.Parse($"{l.Substring(13, 3)}.{l.Substring(16, 2)}", CultureInfo.InvariantCulture) * (l.Substring(18, 1) == "W" ? -1 : 1),
                            AirPressure = int.Parse(l.Substring(20, 4)),
                            Height = int.Parse(l.Substring(25, 5)),
                            SurfacePressure = int.Parse(l.Substring(31, 4)),
                            AirTemperature = int.Parse(l.Substring(36, 4)),
                            DewPointTemperature = int.Parse(l.Substring(41, 4)),
                            WindDirection = int.Parse(l.Substring(46, 3)),
                            WindSpeed = int.Parse(l.Substring(49, 3)),
                            MaxWindSpeed = int.Parse(l.Substring(53, 3)),
                            MaxSurfaceWindSpeedSFMR = int.Parse(l.Substring(57, 3)),
                            RainRateSFMR = int.Parse(l.Substring(61, 3)),
                            PositionQC = int.Parse(l.Substring(65, 1)),
                            MetQC = int.Parse(l.Substring(66, 1))
                        };
                        obs.Add(hdobobs);
                    }
                }
                // Observations are assigned only after every line parses, so any failure leaves
                // the list empty and keeps the header fields already set.
                result.Observations = obs;
            }
            catch (Exception ex)
            {
                // A parse error is logged and swallowed; callers get a partly filled object and
                // never an exception.
                Serilog.Log.Error(ex, "Error parsing High Density Observation (HDOB)!");
            }
            return result;
        }
        /// <summary>
        /// Represents the HDO Observation DTO.
        /// </summary>
        public class HDObservationDTO
        {
            /// <summary>
            /// Gets or sets the time of basic observation epoch.
            /// </summary>
            /// <value>The timestamp.</value>
            public DateTime Timestamp { get; set; }
            /// <summary>
            /// WShIP latitude (2 degrees + 2 decimal places)
            ///    /  : Not Supplied
            ///    XX : Degrees
            ///    XXXX : Hundredths of Degree
            /// </summary>
            /// <value>The latitude (decimal degrees).</value>
            public float Latitude { get; set; }
            /// <summary>
            /// WShIP longitude (3 degrees + 2 decimal places)
            ///    /  : Not Supplied
            ///    XXX : Degrees
            ///    XXXX : Hundredths of Degree
            /// </summary>
            /// <value>The longitude (decimal degrees).</value>
            public float Longitude { get; set; }
            /// <summary>
            /// WShIP aircraft pressure altitude (in meters, accurate to tenths).
            /// </summary>
            /// <value>The air pressure (meters).</value>
            public int AirPressure { get; set; }
            // Wind   [not used by NHC for TCLVs]
            // ModeWind   [not used by NHC for TCLVs]
            /// <summary>
            /// WShIP flight-level geopotential height, whole meters (up to 5 digits).
            ///   ///// : Not Supplied
            /// </summary>
            /// <value>The height.</value>
            public int Height { get; set; }
            /// <summary>
            /// WShIP standard geopotential height (two digits after decimal).
            ///    /    : Not Supplied
            ///    XXXX : Last 4 Digits (Should start at 43 but may start at 93 in very low level obs)
            /// </summary>
            /// <value>The surface geopotential height.</value>
            public int SurfacePressure { get; set; }
            /// <summary>
            /// WShIP static air temperature.
            ///    0.1 degrees C
            ///    /  : Not Supplied
            ///    XXXX : Tenths of a Degree (in Celsius)
            /// </summary>
            /// <value>The air temperature (in Celsius).</value>
            public int AirTemperature { get; set; }
            /// <summary>
            /// WShIP dew point temperature.
            ///    0.1 degrees C
            ///    /  : Not Supplied
            ///    XXXX : Tenths of a Degree (in Celsius)
            /// </summary>
            /// <value>The dew point temperature.</value>
            public int DewPointTemperature { get; set; }
            /// <summary>
            /// WShIP flight-level wind direction.
            ///    /  : Not Supplied
            ///    XXX : Degrees
            /// </summary>
            /// <value>The wind direction.</value>
            public int WindDirection { get; set; }
            /// <summary>
            /// WShIP flight-level wind speed.
            ///    1 knot
            ///    /  : Not Supplied
            ///    XXX : Knots
            /// </summary>
            /// <value>The wind speed (in knots).</value>
            public int WindSpeed { get; set; }
            /// <summary>
            /// WShIP maximum flight-level wind speed.
            ///    1 knot
            ///    /  : Not Supplied
            ///    XXX : Knots
            /// </summary>
            /// <value>The max wind speed (in knots).</value>
            public int MaxWindSpeed { get; set; }
            /// <summary>
            /// WShIP maximum surface wind speed estimated by SFMR.
            ///    1 knot
            ///    /  : Not Supplied
            ///    XXX : Knots
            /// </summary>
            /// <value>The max surface wind speed S FM.</value>
            public int MaxSurfaceWindSpeedSFMR { get; set; }
            /// <summary>
            /// WShIP precipitation rate SFMR.
            ///    0 = no precipitation; 99 = lost signal
            ///    //  : Not supplied
            ///    XXX : mm/hr (0 / no rain more recent observations)
            /// </summary>
            /// <value>The rain rate SFMR (in MM/hr).</value>
            public int RainRateSFMR { get; set; }
            /// <summary>
            /// Single digit: QC for location/navigation: 0=high bias, 1=low bias
            /// Performed by WSAE and AOC on subsequent flight (Prefixes large standard deviation or Map Anomaly, respectively):
            ///    0 : Highly suspect - large positional standard deviation (2x)
            ///    1 : Likely suspect [NORMAL] ALSO DEFAULT FOR non QC fields
            ///    2 : Map anomaly other than prior value
            ///    3 : Suspect data quality (e.g. bad LORAN fix)
            ///    4 : Additional analysis required
            ///    5 : Good
            /// </summary>
            /// <value>The position QC code.</value>
            public int PositionQC { get; set; }
            /// <summary>
            /// Single ASCII digit: QC for temperature/humidity: 0=high bias, 1=low bias
            /// Performed by WSAE and AOC on subsequent flight (Prefixes large standard deviation or Map Anomaly, respectively):
            ///    0 : Highly suspect - large positional standard deviation (2x)
            ///    1 : Likely suspect [NORMAL] ALSO DEFAULT FOR non QC fields
            ///    2 : Map anomaly other than prior value
            ///    3 : Suspect data quality
            ///    4 : Additional analysis required
            ///    5 : Good
            /// </summary>
            /// <value>The metadata QC code.</value>
            public int MetQC { get; set; }
        }
    }
}
