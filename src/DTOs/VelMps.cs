/*
 * Binds the JSON components n, e and d, kept as unparsed strings, to a record.
 */
using Newtonsoft.Json;

namespace DorraFen.Core.DTOs;

public record VelMps(
    [JsonProperty("n")] string N,
    [JsonProperty("e")] string E,
    [JsonProperty("d")] string D
);
