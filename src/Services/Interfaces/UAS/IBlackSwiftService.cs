/*
 * Extends the shared UAS retrieval contract with adding a record, which returns an int.
 */
using DorraFen.Core.DTOs;
using System.Threading.Tasks;

namespace DorraFen.Core.Services.Interfaces.UAS
{
    public interface IBlackSwiftService : IUASDataRetrevialService
    {
        Task<int> AddRecord(UASDataDTO dto);
    }
}
