namespace DorraFen.Core.Services
{
    /// <summary>
    /// Flight and SSA logs, the SSA dashboard, ping checks and the IRC position report.
    /// </summary>
    public abstract partial class DALMELIAAircraftService
    {
        public string SetFDLog(string arg1) => throw new NotImplementedException();
        public string SetSSALog(string arg1) => throw new NotImplementedException();
        public Task<string> GetFDLogValsAsync(int argType) => throw new NotImplementedException();
        public string WriteFDLogFile(string arg1) => throw new NotImplementedException();
        public int DeleteFDLogById(int argId) => throw new NotImplementedException();
        public Task<string> GetSSAValuesAsync() => throw new NotImplementedException();
        public Task<string> SetMaxGForceAsync() => throw new NotImplementedException();
        public Task<string> SetMaxGForce10MinsAsync() => throw new NotImplementedException();
        public Task<string> SetMinGForceAsync() => throw new NotImplementedException();
        public Task<string> SetMinGForce10MinsAsync() => throw new NotImplementedException();
        public Task<int> PingTimeAverage(string host, int echoNum) => throw new NotImplementedException();
        public int SetIRCLocation() => throw new NotImplementedException();
    }
}
