/*
 * Records and reads the log and dashboard data of the aircraft named by the primary source's tail
 * number. Log inserts go through stored procedures. The reads find the current flight as the
 * flight id of that tail's newest track row, then filter log entries and gforce values by it. Ping
 * checks and IRC reports each do their work and then add one dashboard row saying how it went.
 * Failures inside the try blocks are logged and returned as text starting with "ERROR", or as -1
 * or 0 from the numeric methods, so callers test the answer instead of catching. The IRC bot is
 * held in a static field, so all instances in the process share one connection.
 */
using System.Globalization;
using System.Net.NetworkInformation;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.Services.IRCServices;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;

namespace DorraFen.Core.Services
{
    /// <summary>
    /// Flight and SSA logs, the SSA dashboard, ping checks and the IRC position report.
    /// </summary>
    public abstract partial class DALMELIAAircraftService
    {
        /// <summary>
        /// Shape for SqlQuery: each log procedure answers one row whose single column is named
        /// returnvalue, and EF maps that column to this record's property by name.
        /// </summary>
        private record LogProcedureResult(string returnvalue);

        /// <summary>
        /// The IRC connection outlives a request: it is signed in once and used by each report
        /// until a post fails.
        /// </summary>
        private static IrcBotClass? _ircBot;
        /// <summary>
        /// Passed to each new IrcBotClass and then incremented, so the first bot gets 0 and the
        /// next gets 1; nothing resets it.
        /// </summary>
        private static int _ircRetryCount = 0;

        /// <summary>
        /// Because the call is a FormattableString, the interpolated tail number and arg1 travel as
        /// database parameters rather than being spliced into the SQL text.
        /// </summary>
        public string SetFDLog(string arg1) => CallLogProcedure("SetFDLog", $"CALL public.spinsertlogfd({_sources.Value.Primary.TailNumber}, {arg1}, NULL)");
        public string SetSSALog(string arg1) => CallLogProcedure("SetSSALog", $"CALL public.spinsertlogssa({_sources.Value.Primary.TailNumber}, {arg1}, NULL)");

        /// <summary>
        /// The procedure's returnvalue: "FDLog Inserted" / "SSALog Inserted", or "ERROR" when the
        /// primary tail has no flight.
        /// </summary>
        private string CallLogProcedure(string name, FormattableString call)
        {
            try
            {
                // AsEnumerable stops EF from wrapping SQL around the CALL statement. First throws
                // when the procedure answers no row, and the catch below turns that into an ERROR
                // string.
                return _context.Database.SqlQuery<LogProcedureResult>(call).AsEnumerable().First().returnvalue;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService " + name);
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// The flight id of the primary tail's newest track row, as the log procedures read it.
        /// </summary>
        private Task<string?> CurrentLogFlightIdAsync()
        {
            var tail = _sources.Value.Primary.TailNumber;
            // When the tail has no track rows this yields null, and the log and gforce queries
            // then filter on a null flight id.
            return _context.AircraftDatas.Where(a => a.TailNumber == tail).OrderByDescending(a => a.Timestamp).Select(a => a.flightid).FirstOrDefaultAsync();
        }

        /// <summary>
        /// The current flight's log entries as JSON (FdLogDTO, oldest first); argType is the log
        /// type (logtypelookupid), 0 for every entry.
        /// </summary>
        public async Task<string> GetFDLogValsAsync(int argType)
        {
            try
            {
                var flightId = await CurrentLogFlightIdAsync();
                // argType 0 switches the type filter off; any other value keeps only entries of
                // that logtypelookupid. Id breaks ties between equal timestamps so the order is
                // stable, and a null comment is sent as "".
                var entries = await _context.Fdlogs.Where(f => f.Flightid == flightId && (argType == 0 || f.Logtypelookupid == argType))
                    .OrderBy(f => f.Dtimestamp).ThenBy(f => f.Id)
                    .Select(f => new FdLogDTO { eventcomments = f.Eventcomments ?? "", dtimestamp = f.Dtimestamp }).ToListAsync();
                // A flight with no entries serializes as an empty JSON array.
                return JsonConvert.SerializeObject(entries);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetFDLogValsAsync");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Writes the current flight's log to file arg1 under wwwroot.
        /// </summary>
        public string WriteFDLogFile(string arg1)
        {
            try
            {
                // Blocks on the JSON reader with argType 0, so every entry is written. Its ERROR
                // text is passed straight back, and no file is written in that case.
                var text = GetFDLogValsAsync(0).Result;
                if (text.StartsWith("ERROR"))
                    return text;
                // CreateDirectory does nothing when the folder already exists. The folder is
                // relative to the process's current directory, and WriteAllText replaces any file
                // with the same name.
                Directory.CreateDirectory("wwwroot");
                var path = Path.Combine("wwwroot", arg1);
                File.WriteAllText(path, text);
                return "FDLog File Written: " + path;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService WriteFDLogFile " + arg1);
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Deletes the fdlog row; returns the number of rows deleted, -1 on failure.
        /// </summary>
        public int DeleteFDLogById(int argId)
        {
            try
            {
                // ExecuteDelete runs one DELETE in the database at once, without loading the row
                // or calling SaveChanges. An unknown id deletes nothing and returns 0.
                return _context.Fdlogs.Where(f => f.Id == argId).ExecuteDelete();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService DeleteFDLogById " + argId);
                return -1;
            }
        }

        public async Task<string> GetSSAValuesAsync()
        {
            try
            {
                // The queries run one after another because a DbContext takes only one operation
                // at a time. ssadashboard and ssadashboardirc are the newest rows, or null when
                // the table is empty. ssapingservers keeps the newest row for each address, with
                // Id breaking timestamp ties. The member names become the JSON property names.
                var values = new
                {
                    ssadashboard = await _context.Ssadashboards.OrderByDescending(d => d.Dtimestamp).ThenByDescending(d => d.Id).FirstOrDefaultAsync(),
                    ssadashboardstatus = await _context.Ssadashboardstatuses.OrderBy(s => s.Dbgroup).ThenBy(s => s.Dbsort).ToListAsync(),
                    ssapingservers = await _context.Ssapingservers.GroupBy(p => p.Ipaddr)
                        .Select(g => g.OrderByDescending(p => p.Dtimestamp).ThenByDescending(p => p.Id).First()).ToListAsync(),
                    ssadashboardirc = await _context.Ssadashboardircs.OrderByDescending(i => i.Dtimestamp).ThenByDescending(i => i.Id).FirstOrDefaultAsync(),
                    maxgforce = await SetMaxGForceAsync(),
                    maxgforce10mins = await SetMaxGForce10MinsAsync(),
                    mingforce = await SetMinGForceAsync(),
                    mingforce10mins = await SetMinGForce10MinsAsync()
                };
                return JsonConvert.SerializeObject(values);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GetSSAValuesAsync");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Each wrapper fixes the two flags of GForceAsync: max or min, and whole flight or last
        /// ten minutes.
        /// </summary>
        public Task<string> SetMaxGForceAsync() => GForceAsync(true, false);
        public Task<string> SetMaxGForce10MinsAsync() => GForceAsync(true, true);
        public Task<string> SetMinGForceAsync() => GForceAsync(false, false);
        public Task<string> SetMinGForce10MinsAsync() => GForceAsync(false, true);

        /// <summary>
        /// Max or min gforce of the current flight, or of its last ten minutes (up to its newest
        /// row); empty when there is no value.
        /// </summary>
        private async Task<string> GForceAsync(bool max, bool lastTenMinutes)
        {
            try
            {
                var tail = _sources.Value.Primary.TailNumber;
                var flightId = await CurrentLogFlightIdAsync();
                var rows = _context.AircraftDatas.Where(a => a.TailNumber == tail && a.flightid == flightId);
                if (lastTenMinutes)
                {
                    // The cast to DateTime? makes MaxAsync return null rather than throw when
                    // there are no rows. Example: a newest row at 12:30 gives from = 12:20, so
                    // only rows from 12:20 to 12:30 count.
                    var newest = await rows.MaxAsync(a => (DateTime?)a.Timestamp) ?? DateTime.UtcNow;
                    var from = newest.AddMinutes(-10);
                    rows = rows.Where(a => a.Timestamp >= from);
                }
                var value = max ? await rows.MaxAsync(a => a.gforce) : await rows.MinAsync(a => a.gforce);
                // The invariant culture gives a dot decimal separator whatever the server locale.
                // A null aggregate, from no rows or only null gforce values, becomes "".
                return value?.ToString(CultureInfo.InvariantCulture) ?? "";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService GForceAsync max: " + max + " lastTenMinutes: " + lastTenMinutes);
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Pings the host echoNum times and records an ssapingservers row; returns the average
        /// round trip in ms of the answered pings, -1 when none answered or on failure.
        /// </summary>
        public async Task<int> PingTimeAverage(string host, int echoNum)
        {
            int goodPings = 0;
            long totalTime = 0;
            string details = "";
            using (var ping = new Ping())
            {
                for (int i = 0; i < echoNum; i++)
                {
                    try
                    {
                        // Each ping waits at most 1000 ms. A failed reply or an exception does not
                        // end the loop, and details keeps only the text of the last failure.
                        var reply = await ping.SendPingAsync(host, 1000);
                        if (reply.Status == IPStatus.Success)
                        {
                            goodPings++;
                            totalTime += reply.RoundtripTime;
                        }
                        else
                            details = reply.Status.ToString();
                    }
                    catch (Exception ex)
                    {
                        details = ex.InnerException?.Message ?? ex.Message;
                    }
                }
            }
            // Averages the answered pings only, with Math.Round's default round-half-to-even.
            // Example: 3 answers totalling 50 ms give 16.67, which becomes 17. When none answered,
            // including echoNum 0, the average is null and the method returns -1.
            int? average = goodPings > 0 ? (int)Math.Round((double)totalTime / goodPings) : null;
            try
            {
                // Ipname comes from the dashboard address list and stays null for an unlisted
                // host. Example details: "2 of 3 pings answered: TimedOut".
                _context.Ssapingservers.Add(new Ssapingserver
                {
                    Ipaddr = host,
                    Ipname = _context.Ssadashboardiplists.Where(i => i.Ipaddr == host).Select(i => i.Ipname).FirstOrDefault(),
                    Rndtripavg = average,
                    Goodpings = goodPings,
                    Ipstatus = goodPings > 0 ? 1 : 0,
                    Ipstatusdetails = goodPings + " of " + echoNum + " pings answered" + (details == "" ? "" : ": " + details),
                    Dtimestamp = DateTime.UtcNow
                });
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService PingTimeAverage " + host);
                // A failed save returns -1 even when pings were answered, so -1 does not always
                // mean the host was silent.
                return -1;
            }
            return average ?? -1;
        }

        /// <summary>
        /// Signs the IRC bot in when it is not running, posts the aircraft position to the channel
        /// and records the outcome in ssadashboardirc; returns 1 when posted, else 0.
        /// </summary>
        public int SetIRCLocation()
        {
            var irc = _sources.Value.IRC;
            // The row starts as a failure (Istatus 0) and becomes 1 only after the message is
            // written, so every other path records a failure.
            var row = new Ssadashboardirc { Dtimestamp = DateTime.UtcNow, Istatus = 0, Ircsource = irc.Server };
            try
            {
                // A new bot is built when none exists or the current one reports anything but 1.
                // The old bot is disposed before it is replaced.
                if (_ircBot == null || _ircBot.fIsBotRunning() != 1)
                {
                    _ircBot?.Dispose();
                    _ircBot = new IrcBotClass(irc.Server, irc.Port, irc.User, irc.Nick, irc.Channel, _ircRetryCount++);
                    _ircBot.fIrcBotStart();
                }
                var position = GetCurrentAircraftPosition();
                // Checked again after the start attempt: a bot that did not come up records a
                // sign-in error and posts nothing.
                if (_ircBot.fIsBotRunning() != 1)
                    row.Ircdetails = "ERROR: not signed in to " + irc.Server + ":" + irc.Port;
                else if (position == "" || position.StartsWith("ERROR"))
                    row.Ircdetails = "ERROR: no aircraft position " + position;
                else
                {
                    // The line is a raw IRC PRIVMSG command to the channel, and the same text is
                    // stored as the row's details.
                    row.Ircdetails = "PRIVMSG " + irc.Channel + " :" + position;
                    _ircBot._IrcBotStreamWriter.WriteLine(row.Ircdetails);
                    row.Istatus = 1;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetIRCLocation");
                // Marking the bot not running makes the next call dispose it and build a new one.
                _ircBot?.fSetBotNotRunning();
                row.Istatus = 0;
                row.Ircdetails = "ERROR: " + ex.Message;
            }
            try
            {
                // The outcome row is saved whether or not the post worked; if this save fails the
                // answer is 0.
                _context.Ssadashboardircs.Add(row);
                _context.SaveChanges();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetIRCLocation saving the outcome");
                return 0;
            }
            return row.Istatus ?? 0;
        }
    }
}
