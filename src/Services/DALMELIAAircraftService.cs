using AutoMapper;
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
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
        protected readonly IHttpClientFactory _httpClients;
        protected readonly AzureOptions _azure;
        protected readonly IWritableOptions<SourcesOptions> _sources;

        protected DALMELIAAircraftService(IMapper mapper, AOContext context, IReferenceDataService referenceDataService, IMemoryCache memoryCache,
            IHttpClientFactory httpClientFactory, IOptions<AzureOptions> azureOptions, IWritableOptions<SourcesOptions> sourceOptions) : base(mapper, context)
        {
            _referenceData = referenceDataService;
            _memoryCache = memoryCache;
            _httpClients = httpClientFactory;
            _azure = azureOptions.Value;
            _sources = sourceOptions;
        }

        public abstract Task<IEnumerable<AircraftDataDTO?>> UpdateExternalDalmeliaAircraftDataAsync(CancellationToken cToken);

        public string GetAreaIJson() => throw new NotImplementedException();
        public int GetResetIWGConfig() => throw new NotImplementedException();
        public string SetResetIWGConfig() => throw new NotImplementedException();
        public string SetIWGConfig(string arg1) => throw new NotImplementedException();
        public string GetDatabaseMigrationInfo() => throw new NotImplementedException();
        public string DeletePoints(string arg1) => throw new NotImplementedException();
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
        public string SetWindBarbStepEveryMinute(string arg1) => throw new NotImplementedException();
        public string GetIwgTailNumberFromAampsDataJob() => throw new NotImplementedException();
        public string SetIwgTailNumberFromAampsDataJob(string arg1) => throw new NotImplementedException();
        public string GetIwgFlightIDFromAampsDataJob() => throw new NotImplementedException();
        public string SetIwgFlightIDFromAampsDataJob(string arg1) => throw new NotImplementedException();
        public IEnumerable<IWGCommonNamesDTO> GetIWGCommonNames() => throw new NotImplementedException();
        public IEnumerable<IWGCommonNamesDTO> GetIWGBSNames() => throw new NotImplementedException();
        public Task<IEnumerable<AircraftDataDTO>> GetDalmeliaAircraftDataAsync(string tailNumber = null, DateTime? cutOffTimestamp = null) => throw new NotImplementedException();
        public Task<int> DeleteAircraftDataAsync() => throw new NotImplementedException();
        public Task<int> UpdateDalmeliaAircraftDataAsync(AircraftDataDTO data) => throw new NotImplementedException();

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
