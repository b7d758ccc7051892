/*
 * Fakes AreaI drone telemetry instead of calling the web service. Each call reads altius.json from
 * the working directory, moves the stored position a small random step, builds a UASData row from
 * fixed baselines plus one random offset, saves it through the shared AOContext and returns it
 * mapped to a DTO. Latitude and longitude live in static fields, so the position keeps moving from
 * one call to the next and is shared by every instance of the class. Any failure is logged and the
 * method returns null.
 */
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.Services.Interfaces.UAS;
using AutoMapper;
using Newtonsoft.Json;
using Serilog;
using DorraFen.Core.Data;

namespace DorraFen.Core.Services.UAS
{
    public class AreaIRetrivalService_SIMULATION : AreaIRetrivalService
    {
        public AreaIRetrivalService_SIMULATION(IMapper mapper, AOContext context, IWritableOptions<SourcesOptions> sourcesOptions, IHttpClientFactory httpClientFactory)
            : base(mapper, context, sourcesOptions, httpClientFactory)
        {
        }

        /// <summary>
        /// One static generator is shared by all instances and calls.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Null until the first successful call, then carried across calls so the simulated track
        /// keeps going.
        /// </summary>
        private static double? LAT = null;
        private static double? LON = null;
        private static double? dbWindDirection = null;
        private static double? dbAltitude = null;
        private static double? dbGroundSpeed = null;
        private static double? dbWindSpeed = null;
        private static double? dbHeading = null;
        private static double? dbAirTemp = null;
        private static double? dbHumidity = null;
        private static double? dbPressure = null;
        private static double? dbSST = null;
        private static double? dbTrack = null;
        private static double? dbAirSpeedTrue = null;
        private static double? dbAirSpeedIND = null;
        private static double? iBatteryRem = null;
        private static int? iFlightRem = null;
        private static int? iFlightTimeMs = null;

        public async override Task<UASDataDTO> GetCurrentUasDataAsync(CancellationToken cToken)
        {
            try
            {
                AreaIJsonPackageDTO jsonDTO;

                string jsonText = await File.ReadAllTextAsync("altius.json");
                jsonDTO = JsonConvert.DeserializeObject<AreaIJsonPackageDTO>(jsonText);

                // Next(-100, 100) returns -100 to 99, so each step is between -0.1 and 0.099
                // degrees.
                var changeLAT = random.Next(-100, 100) / 1000d;
                var changeLON = random.Next(-100, 100) / 1000d;

                // Seeded from the JSON reference point only once. If that reference is null, LAT
                // stays null, the later .Value throws, and the catch returns null.
                LAT = LAT == null ? jsonDTO.Telemetry.RefLatDeg : LAT;
                LON = LON == null ? jsonDTO.Telemetry.RefLonDeg : LON;

                // The C# remainder keeps the sign of the left side, so 89.95 + 0.08 gives 90.03 %
                // 90 = 0.03, and the result stays between -90 and 90.
                LAT = (LAT + changeLAT) % 90;
                LON = (LON + changeLON) % 180;

                // Reset to 5000 on every call, so altitude does not drift between calls.
                dbAltitude = 5000;
                var randomChange = random.Next(1, 20);
                // randomChange is 1 to 19. Values above 10 add (15 gives 5015) and values up to 10
                // subtract (4 gives 4996).
                dbAltitude = (randomChange > 10) ? dbAltitude + randomChange : dbAltitude - randomChange;
                // Every field below moves by the same randomChange, so they all rise and fall
                // together on a given call.
                dbWindDirection = 27 + randomChange;
                dbWindSpeed = 44 + randomChange;
                dbGroundSpeed = 100 + randomChange;
                dbAirSpeedTrue = 122 + randomChange;
                dbAirSpeedIND = 103 + randomChange;
                iBatteryRem = 22 + randomChange;
                dbTrack = 183 + randomChange;
                dbHeading = 180 + randomChange;
                dbAirTemp = 41 + randomChange;
                dbHumidity = 31 + randomChange;
                dbPressure = 200 + randomChange;
                dbSST = 80 + randomChange;
                iFlightTimeMs = 6000 + randomChange;
                // Minutes remaining: at minute 30 this gives 69.
                iFlightRem = 99 - System.DateTime.Now.Minute;
                
                UASData uASData = new UASData()
                {
                    UASTypeId = (int)Core.Config.UAS.AreaI,
                    Timestamp = DateTime.UtcNow,
                    Latitude = LAT.Value,
                    Longitude = LON.Value,
                    Altitude = dbAltitude.Value,
                    FlightTimeMinutesRemaining = iFlightRem.Value,
                    FlightTimeMs = iFlightTimeMs.Value,
                    GroundSpeed = dbGroundSpeed,                
                    WindDirection = dbWindDirection,
                    WindSpeed = dbWindSpeed,
                    Heading = dbHeading.Value,
                    AirTemp = dbAirTemp,
                    Humidity = dbHumidity,
                    Pressure = dbPressure,
                    SeaSurfaceTemp = dbSST,
                    AirSpeedInd = dbAirSpeedIND,
                    AirSpeedTrue = dbAirSpeedTrue,
                    BatteryRemaining = (int)iBatteryRem.Value,
                    Track = dbTrack
                };

                // The row is saved before mapping, so the DTO reflects the stored entity.
                _context.UASDatas.Add(uASData);
                await _context.SaveChangesAsync();

                return _mapper.Map<UASDataDTO>(uASData);
            }
            catch (Exception ex)
            {
                Log.Information("tst AreaI catch");
                Log.Error(ex, "Error getting UAS data from the AreaI web service!");
            }

            // Reached only after an exception, so callers get null on failure.
            return null;
        }
    }
}
