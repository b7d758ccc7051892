using DorraFen.Core.DTOs;

namespace DorraFen.Core.Services
{
    /// <summary>
    /// Typed map markers (drops, waypoints, landmarks) and the screen layouts of the IWG items.
    /// </summary>
    public abstract partial class DALMELIAAircraftService
    {
        public string SetNextWayPointAndReSequence(string arg1) => throw new NotImplementedException();
        public int ReversePoints() => throw new NotImplementedException();
        public string Screen800SetAvailableToEmpty(string arg1, string arg2) => throw new NotImplementedException();
        public string Screen800SetEmpty(string arg1, string arg2) => throw new NotImplementedException();
        public string Screen800SetWatch(string arg1, string arg2) => throw new NotImplementedException();
        public string Screen640SetAvailableToEmpty(string arg1, string arg2) => throw new NotImplementedException();
        public string Screen640SetEmpty(string arg1, string arg2) => throw new NotImplementedException();
        public string SetTypedMarkers(string arg1) => throw new NotImplementedException();
        public IEnumerable<TypedMarkerDTO> GetTypedMarkers() => throw new NotImplementedException();
        public IEnumerable<TypedMarkerDTO> GetTypedMarkerDropsMidDivertPts() => throw new NotImplementedException();
        public string DeleteMarkersFromDB(string arg1) => throw new NotImplementedException();
        public IEnumerable<DropDTO> GetDrops() => throw new NotImplementedException();
        public IEnumerable<WaypointDTO> GetWaypoints() => throw new NotImplementedException();
        public IEnumerable<LandmarkDTO> GetLandmarks() => throw new NotImplementedException();
    }
}
