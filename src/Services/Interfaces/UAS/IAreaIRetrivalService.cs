namespace DorraFen.Core.Services.Interfaces.UAS
{
    /// <summary>
    /// The AreaI source, polled over HTTP.
    /// </summary>
    public interface IAreaIRetrivalService : IUASDataRetrevialService
    {
    }
}
