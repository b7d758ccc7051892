/*
 * Has the same n, e, d string shape as VelMps but is a separate record type.
 */
using Newtonsoft.Json;

namespace DorraFen.Core.DTOs;

public record WindVelMps(
    [JsonProperty("n")] string N,
    [JsonProperty("e")] string E,
    [JsonProperty("d")] string D
);
