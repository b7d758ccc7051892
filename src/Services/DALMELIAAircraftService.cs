using AutoMapper;
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using DorraFen.Core.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Serilog;

namespace DorraFen.Core.Services
{
    /// <summary>
    /// The aircraft service: the IWG track and its settings. Markers, the mission data host and
    /// the logs are in the partial files beside this one; the fleet refresh is left to the
    /// subclass that knows the remote position service.
    /// </summary>
    public abstract partial class DALMELIAAircraftService : BaseService, INOAAAircraftService
    {
        protected readonly IReferenceDataService _referenceData;
        protected readonly IMemoryCache _memoryCache;
        protected readonly IWritableOptions<SourcesOptions> _sources;

        protected DALMELIAAircraftService(IMapper mapper, AOContext context, IReferenceDataService referenceDataService, IMemoryCache memoryCache,
            IHttpClientFactory httpClientFactory, IOptions<AzureOptions> azureOptions, IWritableOptions<SourcesOptions> sourceOptions) : base(mapper, context)
        {
            _referenceData = referenceDataService;
            _memoryCache = memoryCache;
            _sources = sourceOptions;
        }

        public abstract Task<IEnumerable<AircraftDataDTO?>> UpdateExternalDalmeliaAircraftDataAsync(CancellationToken cToken);

        /// <summary>
        /// The newest UAS row in the AreaIJsonPackageDTO form the UAS pollers read, or an empty
        /// text when there is none.
        /// </summary>
        public string GetAreaIJson()
        {
            try
            {
                var uas = _context.UASDatas.OrderByDescending(u => u.Timestamp).FirstOrDefault();
                if (uas == null)
                    return "";
                // The names of the JSON the pollers read (the DTOs carry them on their
                // constructor parameters, which Json.NET does not use for writing).
                return JsonConvert.SerializeObject(new
                {
                    telemetry = new
                    {
                        flight_timestamp_ms = uas.FlightTimeMs, message_number = uas.UASDataId, uas_mode = 0, ref_lat_deg = uas.Latitude,
                        ref_lon_deg = uas.Longitude, ref_alt_m = uas.Altitude, psi_cmd_deg = (int)uas.Heading, samples = Array.Empty<object>()
                    },
                    lowRateTelemetry = new
                    {
                        gps_timestamp_us = (ulong)((uas.Timestamp.ToUniversalTime() - ConversionExtensions.GPS_EPOCH).Ticks / 10), flight_timestamp_ms = uas.FlightTimeMs,
                        battery_voltage_V = uas.BatteryRemaining ?? 0, flight_time_remaining_min = uas.FlightTimeMinutesRemaining
                    },
                    oldestMissedMessageID = ""
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetAreaIJson");
                return "";
            }
        }

        /// <summary>
        /// Settings to iwgconfig: the visibility and labels of Primary.IWG_Items go to the rows of
        /// the same index. Returns the number of items applied.
        /// </summary>
        public int GetResetIWGConfig()
        {
            var applied = 0;
            foreach (var item in _sources.Value.Primary.IWG_Items)
            {
                try
                {
                    _referenceData.SetIWGItemVisibility(item.Index, item.IsVisible ? 1 : 0);
                    _context.Database.ExecuteSqlInterpolated($"update public.iwgconfig set display={item.Name.Display}, abbr={item.Name.Abbr} where iwgtype=0 and aampsindex={item.Index};");
                    applied++;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Error DALMELIAAircraftService GetResetIWGConfig item " + item.Index);
                }
            }
            return applied;
        }

        /// <summary>
        /// iwgconfig to settings: the IWG items (iwgtype 0) become Primary.IWG_Items in
        /// appsettings.json.
        /// </summary>
        public string SetResetIWGConfig()
        {
            try
            {
                var items = _context.Iwgconfigs.Where(c => c.iwgtype == 0).OrderBy(c => c.Aampsindex).AsEnumerable()
                    .Select(c => new SourcesOptions.IWGDataItem
                    {
                        Index = c.Aampsindex ?? 0,
                        IsVisible = c.Isvisible == 1,
                        Name = new SourcesOptions.Name { AAMPS = c.Aampsname, Display = c.Display, Abbr = c.Abbr ?? "" }
                    }).ToArray();
                _sources.UpdateResetIWG(items);
                return $"OK: {items.Length} IWG items written to the settings.";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetResetIWGConfig");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// An IWG1_NAMES header line: spmanageiwgheader files each name under its column index.
        /// </summary>
        public string SetIWGConfig(string arg1)
        {
            try
            {
                _context.Database.ExecuteSqlInterpolated($"CALL public.spmanageiwgheader({arg1});");
                return "OK: IWG header applied.";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetIWGConfig");
                return "ERROR: " + ex.Message;
            }
        }

        public string GetDatabaseMigrationInfo()
        {
            try
            {
                var applied = _context.Database.GetAppliedMigrations().ToList();
                return $"Database migrations applied: {applied.Count}, last: {applied.LastOrDefault()}, pending: {_context.Database.GetPendingMigrations().Count()}";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetDatabaseMigrationInfo");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Deletes the track rows of tail arg1.
        /// </summary>
        public string DeletePoints(string arg1)
        {
            try
            {
                var count = _context.Database.ExecuteSqlInterpolated($"DELETE FROM public.\"AircraftData\" WHERE \"TailNumber\"={arg1};");
                return $"OK: {count} points of {arg1} deleted.";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService DeletePoints");
                return "ERROR: " + ex.Message;
            }
        }

        private record CurrentPosition(double Latitude, double Longitude, string TailNumber);

        /// <summary>
        /// "latitude,longitude,tail" of the newest track row (the vwgetcurrentposition view), or
        /// an empty text when there is none.
        /// </summary>
        public string GetCurrentAircraftPosition()
        {
            try
            {
                var position = _context.Database.SqlQueryRaw<CurrentPosition>("SELECT \"Latitude\", \"Longitude\", \"TailNumber\" FROM public.vwgetcurrentposition").AsEnumerable().FirstOrDefault();
                return position == null ? "" : FormattableString.Invariant($"{position.Latitude},{position.Longitude},{position.TailNumber}");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetCurrentAircraftPosition");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Seconds between wind barbs on the track, written to Primary.BarbInterval_Seconds.
        /// </summary>
        public string SetWindBarbStepEveryMinute(string arg1)
        {
            if (!int.TryParse(arg1, out var seconds) || seconds < 1)
                return "ERROR: the barb step must be a whole number of seconds.";
            try
            {
                _sources.Update(o => o.Primary.BarbInterval_Seconds = seconds);
                return $"OK: BarbInterval_Seconds = {seconds}";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetWindBarbStepEveryMinute");
                return "ERROR: " + ex.Message;
            }
        }

        // What the IWG job last read, kept for the life of the program.
        private const string IWG_TAIL_KEY = "IwgTailNumberFromAampsDataJob";
        private const string IWG_FLIGHT_KEY = "IwgFlightIDFromAampsDataJob";

        public string GetIwgTailNumberFromAampsDataJob() => _memoryCache.Get<string>(IWG_TAIL_KEY) ?? "";
        public string SetIwgTailNumberFromAampsDataJob(string arg1) => _memoryCache.Set(IWG_TAIL_KEY, arg1);
        public string GetIwgFlightIDFromAampsDataJob() => _memoryCache.Get<string>(IWG_FLIGHT_KEY) ?? "";
        public string SetIwgFlightIDFromAampsDataJob(string arg1) => _memoryCache.Set(IWG_FLIGHT_KEY, arg1);

        /// <summary>
        /// The aircraft's IWG items (iwgtype 0) by column index.
        /// </summary>
        public IEnumerable<IWGCommonNamesDTO> GetIWGCommonNames() => GetIWGNames(0);

        /// <summary>
        /// The BlackSwift IWG items (iwgtype 2) by column index.
        /// </summary>
        public IEnumerable<IWGCommonNamesDTO> GetIWGBSNames() => GetIWGNames(2);

        private List<IWGCommonNamesDTO> GetIWGNames(int iwgtype)
        {
            try
            {
                return (from c in _context.Iwgconfigs
                        where c.iwgtype == iwgtype
                        orderby c.Aampsindex
                        join u in _context.Iwgunitslookups on c.Iwgunitslookupid equals u.Id into units
                        from u in units.DefaultIfEmpty()
                        select new IWGCommonNamesDTO
                        {
                            id = c.Id, sourceid = c.Sourceid, aampsindex = c.Aampsindex ?? 0, aampsname = c.Aampsname,
                            scrn800isvisible = c.scrn800isvisible, scrn800label = c.scrn800label, scrn800row = c.scrn800row, scrn800col = c.scrn800col, scrn800watch = c.scrn800watch,
                            scrn640isvisible = c.scrn640isvisible, scrn640label = c.scrn640label, scrn640row = c.scrn640row, scrn640col = c.scrn640col,
                            iwgdecimalplaces = c.Iwgdecimalplaces, iwgunitslookupid = c.Iwgunitslookupid, iwgconversionlookupid = c.Iwgconversionlookupid,
                            iwgunits = u == null ? null : u.Name
                        }).ToList();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetIWGNames " + iwgtype);
                return [];
            }
        }

        /// <summary>
        /// The track in time order; the first row carries a wind barb, and so does each row at
        /// least BarbInterval_Seconds after the last row that carries one.
        /// </summary>
        public async Task<IEnumerable<AircraftDataDTO>> GetDalmeliaAircraftDataAsync(string tailNumber = null, DateTime? cutOffTimestamp = null)
        {
            try
            {
                var rows = await _context.AircraftDatas
                    .Where(a => tailNumber == null || a.TailNumber == tailNumber)
                    .Where(a => cutOffTimestamp == null || a.Timestamp >= cutOffTimestamp)
                    .OrderBy(a => a.Timestamp).ToListAsync();
                var result = _mapper.Map<List<AircraftDataDTO>>(rows);
                var barbStep = TimeSpan.FromSeconds(_sources.Value.Primary.BarbInterval_Seconds);
                DateTime? lastBarb = null;
                foreach (var dto in result)
                {
                    if (lastBarb == null || dto.Timestamp - lastBarb >= barbStep)
                    {
                        dto.IncludeWindBarb = true;
                        lastBarb = dto.Timestamp;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error getting DALMELIA aircraft data!");
                return [];
            }
        }

        /// <summary>
        /// The hourly clean-up of old track, HDOB, UAS, log and dashboard rows for the primary
        /// tail. Returns 1, or 0 when it fails.
        /// </summary>
        public async Task<int> DeleteAircraftDataAsync()
        {
            try
            {
                await _context.Database.ExecuteSqlInterpolatedAsync($"CALL public.spperformhourlymaintenance({_sources.Value.Primary.TailNumber});");
                return 1;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService DeleteAircraftDataAsync");
                return 0;
            }
        }

        /// <summary>
        /// Stores one track row. Returns its id, or -1 when it cannot be stored.
        /// </summary>
        public async Task<int> UpdateDalmeliaAircraftDataAsync(AircraftDataDTO data)
        {
            try
            {
                var entity = _mapper.Map<Entities.AircraftData>(data);
                _context.AircraftDatas.Add(entity);
                await _context.SaveChangesAsync();
                return entity.AircraftDataId;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error adding DALMELIA aircraft data " + data.TailNumber);
                return -1;
            }
        }

        /// <summary>
        /// The /api/GetFromMDS commands that read: DeleteFDLog&lt;id&gt;, GetDrops, GetLandMarks,
        /// RefreshScreen800WayPoints and ReversePoints.
        /// </summary>
        public string GetFromMDS(string arg1)
        {
            try
            {
                if (arg1.StartsWith("DeleteFDLog", StringComparison.OrdinalIgnoreCase))
                    return DeleteFDLogById(int.Parse(arg1.Substring("DeleteFDLog".Length))).ToString();
                return arg1 switch
                {
                    "GetDrops" => GetDropsMDS().ToString(),
                    "GetLandMarks" => GetLandmarksMDS().ToString(),
                    "RefreshScreen800WayPoints" => RefreshScreen800WayPointsMDSAsync().Result.ToString(),
                    "ReversePoints" => ReversePoints().ToString(),
                    _ => "ERROR: unknown command " + arg1
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetFromMDS " + arg1);
                return "ERROR: " + ex.Message;
            }
        }
    }
}
