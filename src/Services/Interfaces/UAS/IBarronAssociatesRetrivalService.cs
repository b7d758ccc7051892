namespace DorraFen.Core.Services.Interfaces.UAS
{
    /// <summary>
    /// The Barron Associates source, polled over HTTP.
    /// </summary>
    public interface IBarronAssociatesRetrivalService : IUASDataRetrevialService
    {
    }
}
