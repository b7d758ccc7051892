/*
 * Moves marker files and simulator data between the database and the host at Primary.MDS_IP. It
 * logs in as the process's own user with whichever private keys exist in that user's ~/.ssh
 * folder. Outgoing markers are written as text lines to a temp file and sent by SFTP. Incoming
 * point files are fetched by SCP, parsed, and swapped in for the markers of their kind inside one
 * transaction. Simulator commands run as shell commands in the sim folder over SSH, and the
 * transfer helpers report their outcome as text that starts with "ERROR" on failure.
 */
using System.Globalization;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Renci.SshNet;
using Serilog;

namespace DorraFen.Core.Services
{
    /// <summary>
    /// The mission data host and the relay host: point files and the IWG simulator over SSH, SFTP
    /// and SCP.
    /// </summary>
    public abstract partial class DALMELIAAircraftService
    {
        // The point files on the MDS host and the simulator folder on the relay host (both at
        // Primary.MDS_IP), relative to the login's home folder; local copies go to the temp folder.
        private const string DropsFile = "drops.txt", LandmarksFile = "landmarks.txt", WaypointsFile = "waypoint1.txt", SimFolder = "sim";
        private const int SshPort = 22;

        private string MdsHost => _sources.Value.Primary.MDS_IP;

        /// <summary>Writes the markers of SetDrops, SetLandMarks or SetWayPoint1 and sends the file to the MDS host.</summary>
        public async Task<string> SetFileToMDS(string arg1)
        {
            try
            {
                // Any other command throws here and comes back as ERROR text from the catch.
                var (kind, file) = arg1 switch
                {
                    "SetDrops" => (DropsKind, DropsFile),
                    "SetLandMarks" => (LandmarksKind, LandmarksFile),
                    "SetWayPoint1" => (WaypointsKind, WaypointsFile),
                    _ => throw new ArgumentException("unknown command " + arg1)
                };
                var local = Path.Combine(Path.GetTempPath(), file);
                // Only waypoints use the seconds form. The temp copy is overwritten on each call
                // and left in place after sending.
                File.WriteAllLines(local, MarkersOfKind(kind).Select(m => PointLine(m, kind == WaypointsKind)));
                return await SftpSendFile(Environment.UserName, MdsHost, SshPort, local, file);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetFileToMDS " + arg1);
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// "NAME DD MM.mm -DDD MM.mm". Waypoints carry seconds after the minutes' dot, the way
        /// WaypointDTO.FromString reads them back.
        /// </summary>
        private static string PointLine(Typedmarker m, bool seconds) =>
            $"{m.Name} {DegreesMinutes(m.Latitude, "00", seconds)} {DegreesMinutes(m.Longitude, "000", seconds)}";

        private static string DegreesMinutes(double value, string degreesFormat, bool seconds)
        {
            var perMinute = seconds ? 60 : 100;
            // Rounding happens once, on the total count of the smallest unit, so a carry flows
            // into minutes and degrees. Example: 45.5125 with perMinute 100 gives 273075 units,
            // rest 3075, so "45 30.75". With seconds (perMinute 60) it gives 163845 units, rest
            // 1845, so "45 30.45". The minus sign goes in front of the magnitude.
            var units = (long)Math.Round(Math.Abs(value) * 60 * perMinute);
            var rest = units % (60 * perMinute);
            return (value < 0 ? "-" : "") + (units / (60 * perMinute)).ToString(degreesFormat, CultureInfo.InvariantCulture)
                + " " + (rest / perMinute).ToString("00") + "." + (rest % perMinute).ToString("00");
        }

        public int GetDropsMDS() => LoadPointsFile(DropsKind, DropsFile, line =>
        {
            var p = DropDTO.FromString(line);
            return (p.pointname, p.Latitude, p.Longitude);
        });

        public int GetLandmarksMDS() => LoadPointsFile(LandmarksKind, LandmarksFile, line =>
        {
            var p = LandmarkDTO.FromString(line);
            return (p.pointname, p.Latitude, p.Longitude);
        });

        /// <summary>
        /// The load runs to completion before the task is created, so the returned task is already
        /// complete.
        /// </summary>
        public Task<int> RefreshScreen800WayPointsMDSAsync() => Task.FromResult(GetWaypointsMDS());

        public int GetWaypointsMDS(string tailNumber = null) => LoadPointsFile(WaypointsKind, WaypointsFile, line =>
        {
            var p = WaypointDTO.FromString(line);
            return (p.pointname, p.Latitude, p.Longitude);
        });

        /// <summary>
        /// Fetches a point file from the MDS host and puts its lines, in order, in place of the
        /// markers of that kind; returns their number. A failed fetch throws with its status text.
        /// </summary>
        private int LoadPointsFile(int kind, string file, Func<string, (string Name, double Latitude, double Longitude)> parse)
        {
            var local = Path.Combine(Path.GetTempPath(), file);
            // Flag 1 deletes any earlier local copy before the download, and .Result blocks until
            // the fetch finishes.
            var status = ScpGetRemoteFile(MdsHost, local, file, 1).Result;
            if (status.StartsWith("ERROR"))
                throw new IOException(status.Substring("ERROR: ".Length));
            // Blank lines are skipped. Every line is parsed before the database is touched, so a
            // line that makes the parser throw leaves the stored markers as they were.
            var points = File.ReadAllLines(local).Where(line => line != "").Select(parse).ToList();
            // ExecuteDelete runs at once, while the inserts wait for SaveChanges. The transaction
            // ties the two together: leaving without Commit rolls both back and keeps the old
            // markers.
            using var transaction = _context.Database.BeginTransaction();
            _context.Typedmarkers.Where(m => m.Typedmarkerlookupid == kind).ExecuteDelete();
            // Isequence follows the file's line order, starting at 1.
            _context.Typedmarkers.AddRange(points.Select((p, i) => new Typedmarker
            {
                Name = p.Name, Latitude = p.Latitude, Longitude = p.Longitude, Typedmarkerlookupid = kind, Isequence = i + 1
            }));
            _context.SaveChanges();
            transaction.Commit();
            return points.Count;
        }

        public string WriteDropsLandmarksFile(string arg1)
        {
            try
            {
                Directory.CreateDirectory("wwwroot");
                // Drops come first, then landmarks, all in the no-seconds form. The file goes
                // under wwwroot, relative to the current directory.
                var lines = MarkersOfKind(DropsKind).Concat(MarkersOfKind(LandmarksKind)).Select(m => PointLine(m, false)).ToList();
                File.WriteAllLines(Path.Combine("wwwroot", arg1), lines);
                return lines.Count + " points written to " + arg1;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService WriteDropsLandmarksFile");
                return "ERROR: " + ex.Message;
            }
        }

        public string GetAcSrvPointsUseMDS() => _sources.Value.Primary.PointsUseMDS;
        public string GetAcSrvPointsUpdateMDSWP1WP2() => _sources.Value.Primary.PointsUpdateMDSWP1WP2;

        /// <summary>Sends the IWG_RAW lines of flight arg1 to the simulator folder of the relay host.</summary>
        public string WriteSimFile(string arg1)
        {
            try
            {
                // Selects by flight id only, not by tail, oldest first; an unknown flight writes
                // an empty file and sends it.
                var lines = _context.AircraftDatas.Where(a => a.flightid == arg1).OrderBy(a => a.Timestamp).Select(a => a.IWG_RAW).ToList();
                var local = Path.Combine(Path.GetTempPath(), arg1 + ".txt");
                File.WriteAllLines(local, lines);
                // Flag 1 deletes the temp copy once the upload succeeds; after a failure the copy
                // stays.
                var status = ScpToRelay(MdsHost, local, SimFolder + "/" + arg1 + ".txt", 1).Result;
                return status.StartsWith("ERROR") ? status : lines.Count + " IWG lines: " + status;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService WriteSimFile");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>Writes the speed arg1 to the simulator's speed file and answers what the host read back.</summary>
        public string SetSimulationSpeed(string arg1)
        {
            try
            {
                // Parsing with the invariant culture and writing back with
                // FormattableString.Invariant keeps a dot separator, and only the parsed number
                // goes into the command. Example: "1.5" runs echo 1.5 > speed && cat speed in the
                // sim folder, and the answer is the file's contents.
                var speed = double.Parse(arg1, CultureInfo.InvariantCulture);
                return SshSendScriptingCommand(Environment.UserName, MdsHost, SshPort, FormattableString.Invariant($"echo {speed} > speed && cat speed"), SimFolder).Result;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SetSimulationSpeed");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>The files of the simulator folder whose names contain arg1, one a line.</summary>
        public string SetRefreshSimulationList(string arg1)
        {
            var list = SshSendScriptingCommand(Environment.UserName, MdsHost, SshPort, "ls -1", SimFolder).Result;
            // ls -1 prints one name per line. The filter is a case-sensitive substring test, so an
            // empty arg1 keeps every file; ERROR text passes through unfiltered.
            return list.StartsWith("ERROR") ? list : string.Join("\n", list.Split('\n').Where(f => f != "" && f.Contains(arg1)));
        }

        /// <summary>The login user with the keys a plain ssh client would offer (~/.ssh/id_rsa, id_ecdsa, id_ed25519).</summary>
        private static Renci.SshNet.ConnectionInfo SshConnection(string user, string server, int port)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ssh");
            // Uses only the key files that exist, offered in the order rsa, ecdsa, ed25519.
            var keys = new[] { "id_rsa", "id_ecdsa", "id_ed25519" }.Select(k => Path.Combine(folder, k)).Where(File.Exists)
                .Select(k => (IPrivateKeySource)new PrivateKeyFile(k)).ToArray();
            return new Renci.SshNet.ConnectionInfo(server, port, user, new PrivateKeyAuthenticationMethod(user, keys));
        }

        /// <summary>Runs sndCommand in the folder remotePath; answers its output, or its error text.</summary>
        public async Task<string> SshSendScriptingCommand(string sUSR, string ServerName, int ServerPort, string sndCommand, string remotePath)
        {
            try
            {
                using var client = new SshClient(SshConnection(sUSR, ServerName, ServerPort));
                await client.ConnectAsync(CancellationToken.None);
                // The folder is single-quoted for the shell, and && runs the command only when the
                // cd succeeds.
                using var command = client.CreateCommand($"cd '{remotePath}' && {sndCommand}");
                await command.ExecuteAsync();
                // A nonzero exit answers the command's error output instead of its normal output.
                if (command.ExitStatus == 0)
                    return command.Result;
                Log.Error("Error DALMELIAAircraftService SshSendScriptingCommand: " + command.Error);
                return "ERROR: " + command.Error;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SshSendScriptingCommand");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>Sends the local file baseName to the remote file remotePath.</summary>
        public async Task<string> SftpSendFile(string sUSR, string ServerName, int ServerPort, string baseName, string remotePath)
        {
            try
            {
                using var client = new SftpClient(SshConnection(sUSR, ServerName, ServerPort));
                await client.ConnectAsync(CancellationToken.None);
                // baseName is a local path; it is opened for reading and closed when the method
                // ends.
                await using var file = File.OpenRead(baseName);
                await client.UploadFileAsync(file, remotePath);
                return "Sent " + remotePath + " to " + ServerName;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SftpSendFile");
                return "ERROR: " + ex.Message;
            }
        }

        /// <summary>
        /// Does its work synchronously and wraps the answer in a completed task.
        /// DeleteLocalFileWhenDone 1 removes the local file only after a successful upload.
        /// </summary>
        public Task<string> ScpToRelay(string sServerName, string localFile, string remotePath, int DeleteLocalFileWhenDone)
        {
            try
            {
                using var client = new ScpClient(SshConnection(Environment.UserName, sServerName, SshPort));
                client.Connect();
                client.Upload(new FileInfo(localFile), remotePath);
                if (DeleteLocalFileWhenDone == 1)
                    File.Delete(localFile);
                return Task.FromResult("Sent " + remotePath + " to " + sServerName);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService ScpToRelay");
                return Task.FromResult("ERROR: " + ex.Message);
            }
        }

        public Task<string> ScpGetRemoteFile(string sServerName, string localFile, string remotePath, int DeleteLocalFileOnStart)
        {
            try
            {
                // File.Delete does not fail when the file is absent, so flag 1 also works on a
                // first fetch.
                if (DeleteLocalFileOnStart == 1)
                    File.Delete(localFile);
                using var client = new ScpClient(SshConnection(Environment.UserName, sServerName, SshPort));
                client.Connect();
                client.Download(remotePath, new FileInfo(localFile));
                return Task.FromResult("Got " + remotePath + " from " + sServerName);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService ScpGetRemoteFile");
                return Task.FromResult("ERROR: " + ex.Message);
            }
        }

        /// <summary>Size and time of the remote file remotePath.</summary>
        public async Task<string> SftpGetFileInfo(string ServerName, string localFile, string remotePath)
        {
            try
            {
                using var client = new SftpClient(SshConnection(Environment.UserName, ServerName, SshPort));
                await client.ConnectAsync(CancellationToken.None);
                var info = await client.GetAsync(remotePath, CancellationToken.None);
                // The answer is the path, the length in bytes, and the last write time in UTC in
                // round-trip ISO 8601 form.
                return FormattableString.Invariant($"{remotePath} {info.Length} bytes {info.LastWriteTimeUtc:o}");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error DALMELIAAircraftService SftpGetFileInfo");
                return "ERROR: " + ex.Message;
            }
        }
    }
}
