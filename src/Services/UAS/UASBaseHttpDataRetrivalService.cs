/*
 * Fetches the current state of a UAS from a per-type web endpoint, stores it as a new UASData row
 * and returns it as a DTO. The endpoint comes from the sources options entry that UASTypeId
 * selects. The JSON is read as an AreaI package whatever the type. Each successful call inserts
 * one row, so repeated polling builds the history that the base class reads.
 */
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using DorraFen.Core.ConfigurationModels;
using Newtonsoft.Json;
using AutoMapper;
using Serilog;
using DorraFen.Core.Extensions;
using DorraFen.Core.Entities;

namespace DorraFen.Core.Services.UAS;

    public abstract class UASBaseHttpDataRetrivalService : UASBaseDataRetrivalService
    {
        /// <summary>
        /// Factory used to create a new HttpClient on each call.
        /// </summary>
        private readonly IHttpClientFactory _httpClientFactory;

        public UASBaseHttpDataRetrivalService(int uasTypeId, 
                                                IMapper mapper, 
                                                AOContext context, IWritableOptions<SourcesOptions> sourcesOptions,
                                                IHttpClientFactory httpClientFactory) 
                                : base(uasTypeId, mapper, context, sourcesOptions)
        {
            _httpClientFactory = httpClientFactory;
        }

        public override async Task<UASDataDTO?> GetCurrentUasDataAsync(CancellationToken cToken)
        {
            try
            {
                string sDataRetrivalURL = "";

                switch(UASTypeId)
                {
                    case (int)Core.Config.UAS.AreaI: { sDataRetrivalURL = _sourcesOptions.Value.AreaI.URL; break; }
                    case (int)Core.Config.UAS.BlackSwift: { sDataRetrivalURL = _sourcesOptions.Value.BlackSwift.URL; break; }
                    case (int)Core.Config.UAS.Barron: { sDataRetrivalURL = _sourcesOptions.Value.Barron.URL; break; }
                }
                //added as it seemed people assumed it was appended automatically...
                if(!sDataRetrivalURL.ToLower().Contains("/dalmelia/status"))
                    sDataRetrivalURL+= "/dalmelia/status";

                var httpClient = _httpClientFactory.CreateClient();
                // Each call waits at most 8 seconds for the endpoint. A timeout surfaces as an
                // exception and is handled by the catch below.
                httpClient.Timeout = TimeSpan.FromSeconds(8);

                var sReturnString = await httpClient.GetStringAsync(sDataRetrivalURL, cToken);
                // Replies of 10 characters or fewer count as no data: they are logged and null is
                // returned without writing to the database.
                if (sReturnString.Length > 10)
                {
                    var response = JsonConvert.DeserializeObject<AreaIJsonPackageDTO>(sReturnString);

                    // Position and heading come from the high-rate Telemetry block, while the
                    // remaining flight time and the row timestamp come from LowRateTelemetry.
                    // FlightTimestampMs is cast to int, and flightid is not set on these rows.
                    var entity = new UASData()
                    {
                        UASTypeId = UASTypeId,
                        Altitude = response.Telemetry.RefAltM,
                        FlightTimeMinutesRemaining = response.LowRateTelemetry.FlightTimeRemainingMin,
                        FlightTimeMs = (int)response.Telemetry.FlightTimestampMs,
                        Heading = response.Telemetry.PsiCmdDeg,
                        Latitude = response.Telemetry.RefLatDeg,
                        Longitude = response.Telemetry.RefLonDeg,
                        Timestamp = response.LowRateTelemetry.GpsTimestampUs.GpsTimeToDateTime()
                    };
                    _context.UASDatas.Add(entity);
                    await _context.SaveChangesAsync();
                    // The entity is mapped after SaveChangesAsync, so the returned DTO carries the
                    // id the database assigned.
                    return _mapper.Map<UASDataDTO>(entity);
                }
                else
                {
                    Log.Information("dev Altius FAIL GetCurrentUasDataAsync. sReturnString: " + sReturnString);
                }
            }
            catch (Exception x)
            {
                // Fetch, parse and save failures all land here and give null, including
                // cancellation through cToken.
                Log.Error(x, "Error getting UAS data (UASTypeId: {0}) from their web service!", UASTypeId);
            }

            return null;
        }
    }
