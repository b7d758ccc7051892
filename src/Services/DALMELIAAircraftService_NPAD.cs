/*
 * Polls a remote host for the latest position of each known aircraft except the primary one, and
 * stores each answer through the shared database context. The tail numbers come from the reference
 * data service; for each one an HTTP request returns JSON with latitude, longitude and timestamp.
 * That JSON becomes an AircraftDataDTO carrying a synthetic IWG1 line. Each record is saved at
 * once and added to the returned list. Failures are logged per aircraft, so one bad response does
 * not stop the rest.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using DorraFen.Core.DTOs;


namespace DorraFen.Core.Services
{
    public class DALMELIAAircraftService_NPAD : DALMELIAAircraftService
    {
        private readonly IReferenceDataService _referenceDataService;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IWritableOptions<SourcesOptions> _sourceOptions;
        private readonly AzureOptions _azureOptions;
        public DALMELIAAircraftService_NPAD(AutoMapper.IMapper mapper, AOContext context, IReferenceDataService referenceDataService, IMemoryCache memoryCache,
               IHttpClientFactory httpClientFactory, IOptions<AzureOptions> azureOptions, IWritableOptions<SourcesOptions> sourceOptions) : base(mapper, context, referenceDataService, memoryCache, httpClientFactory, azureOptions, sourceOptions)
        {
            _referenceDataService = referenceDataService;
            _httpClientFactory = httpClientFactory;
            _sourceOptions = sourceOptions;
            _azureOptions = azureOptions.Value;
            Log.Information("tlb DALMELIAAircraftService_NPAD  DEPRECATED??? ");
        }

        public override async Task<IEnumerable<AircraftDataDTO?>> UpdateExternalDalmeliaAircraftDataAsync(CancellationToken cToken)
        {
            var result = new List<AircraftDataDTO>();
            try
            {
                // The primary tail number from the source options is skipped. If the reference
                // service fails it returns an empty list, so nothing is polled and an empty result
                // comes back.
                var otherDALMELIATailNumbers = (await _referenceDataService.GetDALMELIATailNumbersAsync()).Select(t => t.ID)
                    .Where(t => t != _sourceOptions.Value.Primary.TailNumber).ToArray();
                // One client is created and reused for every aircraft request in the loop.
                var client = _httpClientFactory.CreateClient();
                foreach (var curTailNumber in otherDALMELIATailNumbers)
                {
                    try
                    {
                        // The host and code come from the Azure options. The cancellation token
                        // applies only to this request, not to the save below.
                        var dataJson = JObject.Parse(await client.GetStringAsync($"{_azureOptions.NPADHost}/api/GetAircraftPosition?tailNumber={curTailNumber}&code={_azureOptions.NPADToken}", cToken));
                        // SpecifyKind labels the parsed timestamp as UTC without shifting its
                        // clock value.
                        var dto = new AircraftDataDTO()
                        {
                            Latitude = dataJson["latitude"].Value<double>(),
                            Longitude = dataJson["longitude"].Value<double>(),
                            TailNumber = curTailNumber,
                            Timestamp = DateTime.SpecifyKind(dataJson["timestamp"].Value<DateTime>(), DateTimeKind.Utc)
                        };
                        // The timestamp is written in round-trip "o" form with dashes and colons
                        // removed, so a yyyy-MM-ddTHH:mm:ss pattern becomes yyyyMMddTHHmmss. The
                        // runs of empty fields keep later values at fixed comma positions.
                        dto.IWG_RAW = $"IWG1,{dto.Timestamp.ToString("o").Replace("-", "").Replace(":", "")},{dto.Latitude},{dto.Longitude},,,,,,,,,,,,,,,,,,,,,,,,,,,,,,XXXXXXXX{IWGDTO.TailNumberToChar(curTailNumber)}1,NONE NONE,NONE,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";

						_context.AircraftDatas.Add(_mapper.Map<Entities.AircraftData>(dto));
						// Saving inside the loop commits each aircraft separately, so a later
						// failure does not undo rows already stored.
						await _context.SaveChangesAsync();
                        result.Add(dto);
                    }
                    catch (Exception ex)
                    {
                        // A failed request or a missing field is logged for that aircraft, and the
                        // other aircraft are still polled.
                        Log.Error(ex, "Error updating data from other DALMELIA aircraft " + curTailNumber + " IWG messages!");
                    }
				}

            }
            catch (Exception ex)
            {
                // Catches failures outside the per-aircraft loop, such as reading the options. Any
                // DTOs already added are still returned.
                Log.Error(ex, "Error updating data from other DALMELIA aircraft IWG messages!");
            }
            // Returns the aircraft whose position was stored; one that failed is left out.
            return result;
        }
    }
}
