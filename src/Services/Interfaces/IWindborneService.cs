/*
 * Declares a raw Windborne API call that returns text, and a fetch that returns balloon positions
 * as a list.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using DorraFen.Core.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace DorraFen.Core.Services.Interfaces
{
    public interface IWindborneService
    {
        Task<string> CallWindborneApiAsync(); 
        Task<List<BalloonPosition>> FetchWindbornePositionsAsync();
    }
}
