/*
 * Declares retrieval of current UAS data with cancellation, retrieval of historic data by a cutoff
 * time, and deletion of old points taking a string argument.
 */
using DorraFen.Core.DTOs;
using System.Threading.Tasks;

namespace DorraFen.Core.Services.Interfaces.UAS
{
    public interface IUASDataRetrevialService
    {
        Task<UASDataDTO> GetCurrentUasDataAsync(CancellationToken cToken);
        Task<IEnumerable<UASDataDTO>> GetHistoricUasDataAsync(DateTime cutoff);
        string DeleteOldUASPoints(string arg1);
    }
}
