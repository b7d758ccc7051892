/*
 * Reads and refreshes stored Air Force high-density observation messages. GetAirForceHDObsAsync
 * projects recent rows from the HDOBMessages set into DTOs. UpdateAirForceHDObsAsync pulls a feed
 * over HTTP, rewrites each observation's packed latitude and longitude as decimal degrees, and
 * adds messages not already stored. Both methods use the database context from BaseService and
 * catch every exception, logging it instead of throwing, so callers get an empty list or false
 * rather than an error.
 */
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.Services.Interfaces;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Serilog;

namespace DorraFen.Core.Services
{
    using DorraFen.Core.ConfigurationModels;
    using DorraFen.Core.Extensions;
    using AutoMapper.QueryableExtensions;
    using System;
    using System.Globalization;
    using System.Linq;

    public class AirForceAirService : BaseService, IAirForceService
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly AzureOptions _azureOptions;

        public AirForceAirService(IMapper mapper, AOContext context, IHttpClientFactory httpClientFactory, IOptions<AzureOptions> azureOptions) : base(mapper, context)
        {
            _httpClientFactory = httpClientFactory;
            _azureOptions = azureOptions.Value;
        }

        /// <summary>
        /// Without an argument the window is the last hour in UTC, and rows whose Timestamp is at
        /// or after the cutoff are projected through the HDOBProfile mapping. A database error is
        /// logged and yields an empty list, the same result as no matching rows.
        /// </summary>
        public async Task<List<HDOBDTO>> GetAirForceHDObsAsync(DateTime? cutOffTimestamp = null)
        {
            if (cutOffTimestamp == null)
                cutOffTimestamp = DateTime.UtcNow.AddHours(-1);

            List<HDOBDTO> hdoBs = new List<HDOBDTO>();

            try
            {
                hdoBs = await _context.HDOBMessages.Include(h => h.HighDensityObservations).Where(h => h.Timestamp >= cutOffTimestamp)
                .ProjectTo<HDOBDTO>(CreateMapperConfig<MappingProfiles.HDOBProfile>()).ToListAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error getting air force HDOBs!");
            }
            return hdoBs;
        }

        /// <summary>
        /// Returns true both after saving and when the token is too short to attempt a request.
        /// Only a thrown exception gives false: from the request, the JSON parsing, a null feed
        /// list reaching the foreach, or the save.
        /// </summary>
        public async Task<bool> UpdateAirForceHDObsAsync(CancellationToken cToken)
        {
            try
            {
                string tokenString = "";
                var tokenRaw = Environment.GetEnvironmentVariable("ASPNETCORE_AIROPSTOKEN");
                if (tokenRaw != null) 
                     tokenString = tokenRaw;
                // A missing variable leaves the empty string, so it falls in this branch too and
                // nothing is fetched or saved.
                if (tokenString.Length < 5)
                {
                    Log.Information("kpr UpdateAirForceHDObsAsync Environment ASPNETCORE_AIROPSTOKEN LENGTH < 5 ");
                }
                else
                {
                    var client = _httpClientFactory.CreateClient();
                    // The token sits in the URL path, followed by fixed segments, and the host
                    // comes from ASPNETCORE_AIROPSHOST with a built-in default.
                    var response = await client.GetStringAsync((Environment.GetEnvironmentVariable("ASPNETCORE_AIROPSHOST") ?? "https://hdob-feed.example") + "/api/webapi/GetGrndOpsHDObs/" + tokenString + "/AF/1/1" + "/5");
                    // The response text goes through FromBrotliAsync before it is read as a JSON
                    // list of HDOBDTO.
                    var rawJson = await response.FromBrotliAsync();
                    int obCount = 0;

                    foreach (var curOb in JsonConvert.DeserializeObject<List<HDOBDTO>>(rawJson))
                    {
                        obCount += 1;

                        // Messages whose mission id starts with "DALMELIA" are neither converted
                        // nor stored.
                        if (!curOb.MissionId.StartsWith("DALMELIA"))
                        {
                            // Starts at the message time but is overwritten by each observation,
                            // so after the loop it holds the last observation's time. With no
                            // observations the message time stays.
                            DateTime curObTimestamp = curOb.Timestamp;
                            int direction = 0;
                            int degrees = 0;
                            int minutes = 0;
                            int tempInt = 0;
                            string tempString = "";
                            string remainder = "";

                            if (curOb.Observations.Count() > 0) // odd case but some obs have no high density observations
                            {
                                foreach (var curDetail in curOb.Observations)
                                {
                                    curObTimestamp = curDetail.Timestamp;

                                    // Latitude arrives as degrees and minutes packed into one
                                    // number, and the digits after the point are read as whole
                                    // minutes. For example, -64.12 gives 64 + 12/60 = 64.2, then
                                    // -64.2. Two digits are always printed, so 24.30 keeps its 30
                                    // minutes and a whole number still has its point.
                                    string partA = curDetail.Latitude.ToString("0.00", CultureInfo.InvariantCulture);

                                    // The sign is taken from the text rather than from the parsed
                                    // degrees, because a value such as -0.30 parses to degrees 0
                                    // and would lose its sign. Traced: 0 + 30/60 = 0.5, then
                                    // negated to -0.5.
                                    direction = 0;
                                    tempInt = partA.IndexOf("-");
                                    if (tempInt > -1)
                                    {
                                        direction = 1;
                                    }

                                    // The fixed format always yields a point, so tempString and
                                    // remainder are refreshed here for every observation and never
                                    // carry over from the previous one.
                                    tempInt = partA.IndexOf(".");
                                    if (tempInt > -1)
                                    {
                                        tempString = partA.Substring(0, tempInt);
                                        tempInt += 1;
                                        remainder = partA.Substring(tempInt, partA.Length - (tempInt));
                                    }

                                    if ((int.TryParse(tempString, out degrees)) && (int.TryParse(remainder, out minutes)))
                                    {
                                        // The division is done in decimal, so 45 minutes gives
                                        // exactly 0.75. The result goes back into the float
                                        // property through its string form.
                                        decimal fullLat = Math.Abs(degrees) + (decimal)minutes / 60;

                                        if (direction == 1)
                                        {
                                            fullLat = fullLat * -1;
                                        }

                                        curDetail.Latitude = float.Parse(fullLat.ToString());
                                    }

                                    // Longitude goes through the same steps as latitude. For
                                    // example, 80.45 gives 80 + 45/60 = 80.75, and -80.45 gives
                                    // -80.75.
                                    string partB = curDetail.Longitude.ToString("0.00", CultureInfo.InvariantCulture);

                                    direction = 0;
                                    tempInt = partB.IndexOf("-");
                                    if (tempInt > -1)
                                    {
                                        direction = 1;
                                    }

                                    tempInt = partB.IndexOf(".");
                                    if (tempInt > -1)
                                    {
                                        tempString = partB.Substring(0, tempInt);
                                        tempInt += 1;
                                        remainder = partB.Substring(tempInt, partB.Length - (tempInt));
                                    }

                                    if ((int.TryParse(tempString, out degrees)) && (int.TryParse(remainder, out minutes)))
                                    {
                                        decimal fullLon = Math.Abs(degrees) + (decimal)minutes / 60;

                                        if (direction == 1)
                                        {
                                            fullLon = fullLon * -1;
                                        }

                                        curDetail.Longitude = float.Parse(fullLon.ToString());
                                    }
                                }
                            }
                            // The timestamp is marked UTC before it becomes part of the lookup
                            // key, along with the mission id and observation number.
                            curOb.Timestamp = DateTime.SpecifyKind(curObTimestamp, DateTimeKind.Utc);
                            // An existing match is left untouched, so a stored message is not
                            // updated by a later feed. Only unmatched messages are mapped to
                            // entities and queued for insertion.
                            var curEnt = _context.HDOBMessages.Where(h => h.Timestamp == curOb.Timestamp).Where(h => h.MissionId == curOb.MissionId).Where(h => h.ObservationNumber == curOb.ObservationNumber).FirstOrDefault();
                            if (curEnt == null)
                            {
                                curEnt = _mapper.Map<HDOBMessage>(curOb);
                                _context.HDOBMessages.Add(curEnt);
                            }
                        }
                    }

                    // One save after the loop writes every queued message together. An exception
                    // before this point means none of the batch is saved.
                    await _context.SaveChangesAsync();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error UpdateAirForceHDObsAsync updating Air Force HDOBs! ex.Message: " + ex.Message);
                return false;
            }
        }

    }
}
