/*
 * Declares the aircraft service surface: configuration resets, G-force and log setters, waypoint,
 * drop, landmark and marker queries, and screen state changes. It also covers aircraft data
 * persistence, remote commands and file transfer over SSH, SFTP and SCP, and ping timing. Return
 * types differ between similar members, for example GetResetIWGConfig returns int while
 * SetResetIWGConfig returns string, so callers must check each signature.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using DorraFen.Core.ConfigurationModels;
using Microsoft.VisualBasic;
using System.Text.Json.Serialization;
using Npgsql;
using Microsoft.AspNetCore.Components.Forms;
using DorraFen.Core.DTOs;
using Microsoft.Extensions.Configuration;

namespace DorraFen.Core.Services
{
    public interface INOAAAircraftService
    {
        string GetAreaIJson();
        int GetResetIWGConfig();
        int SetIRCLocation();
        Task<string> GetSSAValuesAsync();
        Task<string> SetMaxGForceAsync();
        Task<string> SetMaxGForce10MinsAsync();
        Task<string> SetMinGForceAsync();
        Task<string> SetMinGForce10MinsAsync();
        string SetNextWayPointAndReSequence(string arg1);
        string GetDatabaseMigrationInfo();
        Task<string> SetFileToMDS(string arg1);
        string GetFromMDS(string arg1);
        string DeletePoints(string arg1);
        string SetRefreshSimulationList(string arg1);
        string SetResetIWGConfig();
        string GetCurrentAircraftPosition();
        int DeleteFDLogById(int argId);
        Task<string> GetFDLogValsAsync(int argType);
        string SetFDLog(string arg1);
        string WriteFDLogFile(string arg1);
        string WriteDropsLandmarksFile(string arg1);
        string SetIWGConfig(string arg1);
        string SetTypedMarkers(string arg1);
        string SetSSALog(string arg1);
        string SetSimulationSpeed(string arg1);
        string WriteSimFile(string arg1);
        string Screen800SetAvailableToEmpty(string arg1, string arg2);
        string Screen800SetEmpty(string arg1, string arg2);
        string Screen800SetWatch(string arg1, string arg2);
        string Screen640SetAvailableToEmpty(string arg1, string arg2);
        string Screen640SetEmpty(string arg1, string arg2);
        string DeleteMarkersFromDB(string arg1);
        string SetWindBarbStepEveryMinute(string arg1);
        string GetAcSrvPointsUseMDS();
        string GetAcSrvPointsUpdateMDSWP1WP2();
        string GetIwgTailNumberFromAampsDataJob();
        string SetIwgTailNumberFromAampsDataJob(string arg1);
        string GetIwgFlightIDFromAampsDataJob();
        string SetIwgFlightIDFromAampsDataJob(string arg1);
        /// <summary>
        /// Drops, landmarks and waypoints each have a pair: an enumerable of DTOs and an MDS-named
        /// variant that returns int.
        /// </summary>
        IEnumerable<DropDTO> GetDrops();
        int GetDropsMDS();
        int ReversePoints();
        Task<int> RefreshScreen800WayPointsMDSAsync();
        IEnumerable<LandmarkDTO> GetLandmarks();
        int GetLandmarksMDS();
        IEnumerable<WaypointDTO> GetWaypoints();
        int GetWaypointsMDS(string tailNumber = null);
        IEnumerable<TypedMarkerDTO> GetTypedMarkers();
        IEnumerable<TypedMarkerDTO> GetTypedMarkerDropsMidDivertPts();
        IEnumerable<IWGCommonNamesDTO> GetIWGCommonNames();
        IEnumerable<IWGCommonNamesDTO> GetIWGBSNames();

        /// <summary>
        /// Both parameters default to null and may be omitted. The external refresh takes a
        /// cancellation token, while the single-record update does not.
        /// </summary>
        Task<IEnumerable<AircraftDataDTO>> GetDalmeliaAircraftDataAsync(string tailNumber = null, DateTime? cutOffTimestamp = null);
        Task<IEnumerable<AircraftDataDTO>> UpdateExternalDalmeliaAircraftDataAsync(CancellationToken cToken);
        Task<int> DeleteAircraftDataAsync();
        Task<int> UpdateDalmeliaAircraftDataAsync(AircraftDataDTO data);
        /// <summary>
        /// The SSH and SFTP send members take a user and an explicit port. The SCP members take
        /// only a server name, plus an int flag about deleting the local file.
        /// </summary>
        Task<string> SshSendScriptingCommand(string sUSR, string ServerName, int ServerPort, string sndCommand, string remotePath);
        Task<string> SftpSendFile(string sUSR, string ServerName, int ServerPort, string baseName, string remotePath);
        Task<string> ScpToRelay(string sServerName, string localFile, string remotePath, int DeleteLocalFileWhenDone);
        Task<string> ScpGetRemoteFile(string sServerName, string localFile, string remotePath, int DeleteLocalFileOnStart);
        Task<string> SftpGetFileInfo(string ServerName, string localFile, string remotePath);
        /// <summary>
        /// The result is an int, so a fractional average cannot be represented.
        /// </summary>
        Task<int> PingTimeAverage(string host, int echoNum);
    }
}
