/*
 * Declares lookups for airports by a string argument, for tail numbers, and for UAS manufacturer
 * and type lists, plus setting one IWG item's visibility by index using an int flag.
 */
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;



namespace DorraFen.Core.Services
{
    public interface IReferenceDataService
    {
        int SetIWGItemVisibility(int argAampsIndex, int argIsVisible);
        Task<IEnumerable<AirportDTO>> GetAirportsAsync(string arg1);
        Task<IEnumerable<RefDTO<string>>> GetDALMELIATailNumbersAsync();
        Task<IEnumerable<RefDTO<int>>> GetUASManufacturersAsync();
        Task<IEnumerable<RefDTO<int>>> GetUASTypesAsync();
    }
}
