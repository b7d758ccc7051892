/*
 * Binds the JSON fields phi, theta and psi, kept as unparsed strings, to a record.
 */
using Newtonsoft.Json;

namespace DorraFen.Core.DTOs;

public record EulDeg(
    [JsonProperty("phi")] string Phi,
    [JsonProperty("theta")] string Theta,
    [JsonProperty("psi")] string Psi
);
