/*
 * Declares a read of Air Force HD observations with an optional cutoff timestamp, and a
 * cancellable refresh that returns a bool.
 */
using System.Text.Json.Serialization;
using System.Net.Http.Json;
using System.Net.Mail;
using Microsoft.Extensions.Options;
using DorraFen.Core.DTOs;
using DorraFen.Core.ConfigurationModels;


namespace DorraFen.Core.Services
{
    public interface IAirForceService
    {
        Task<List<HDOBDTO>> GetAirForceHDObsAsync(DateTime? cutOffTimestamp = null);
        Task<bool> UpdateAirForceHDObsAsync(CancellationToken cToken);
    }
}
