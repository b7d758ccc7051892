namespace DorraFen.Core.Services
{
    /// <summary>
    /// The mission data host and the relay host: point files and the IWG simulator over SSH, SFTP
    /// and SCP.
    /// </summary>
    public abstract partial class DALMELIAAircraftService
    {
        public Task<string> SetFileToMDS(string arg1) => throw new NotImplementedException();
        public int GetDropsMDS() => throw new NotImplementedException();
        public int GetLandmarksMDS() => throw new NotImplementedException();
        public Task<int> RefreshScreen800WayPointsMDSAsync() => throw new NotImplementedException();
        public int GetWaypointsMDS(string tailNumber = null) => throw new NotImplementedException();
        public string WriteDropsLandmarksFile(string arg1) => throw new NotImplementedException();
        public string GetAcSrvPointsUseMDS() => throw new NotImplementedException();
        public string GetAcSrvPointsUpdateMDSWP1WP2() => throw new NotImplementedException();
        public string WriteSimFile(string arg1) => throw new NotImplementedException();
        public string SetSimulationSpeed(string arg1) => throw new NotImplementedException();
        public string SetRefreshSimulationList(string arg1) => throw new NotImplementedException();
        public Task<string> SshSendScriptingCommand(string sUSR, string ServerName, int ServerPort, string sndCommand, string remotePath) => throw new NotImplementedException();
        public Task<string> SftpSendFile(string sUSR, string ServerName, int ServerPort, string baseName, string remotePath) => throw new NotImplementedException();
        public Task<string> ScpToRelay(string sServerName, string localFile, string remotePath, int DeleteLocalFileWhenDone) => throw new NotImplementedException();
        public Task<string> ScpGetRemoteFile(string sServerName, string localFile, string remotePath, int DeleteLocalFileOnStart) => throw new NotImplementedException();
        public Task<string> SftpGetFileInfo(string ServerName, string localFile, string remotePath) => throw new NotImplementedException();
    }
}
