/*
 * Adds record insertion, returning an int, to the shared UAS data retrieval contract.
 */
using DorraFen.Core.DTOs;
using System.Threading.Tasks;

namespace DorraFen.Core.Services.Interfaces.UAS
{
    public interface IBlackSwift2Service : IUASDataRetrevialService
    {
        Task<int> AddRecord(UASDataDTO dto);
    }
}
