/*
 * Binds a JSON package's telemetry, low-rate telemetry and oldest missed message ID to a
 * positional record.
 */
using Newtonsoft.Json;

namespace DorraFen.Core.DTOs;

public record AreaIJsonPackageDTO(
    [JsonProperty("telemetry")] Telemetry Telemetry,
    [JsonProperty("lowRateTelemetry")] LowRateTelemetry LowRateTelemetry,
    [JsonProperty("oldestMissedMessageID")] string OldestMissedMessageID
);
