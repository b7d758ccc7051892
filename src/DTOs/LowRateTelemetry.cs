using Newtonsoft.Json;

namespace DorraFen.Core.DTOs;

/// <summary>
/// Encapsulates low rate telemetry data returned from "Low Rate" telemetry endpoint.
/// </summary>
public record LowRateTelemetry(
    [JsonProperty(PropertyName = "gps_timestamp_us")]
    ulong GpsTimestampUs,
     
    [JsonProperty(PropertyName = "flight_timestamp_ms")]
    double FlightTimestampMs,

    [JsonProperty(PropertyName = "battery_voltage_V")]
    double BatteryVoltageV,

    [JsonProperty(PropertyName = "flight_time_remaining_min")]
    int FlightTimeRemainingMin,

    [JsonProperty(PropertyName = "data_buffer_size")]
    int DataBufferSize,

    [JsonProperty(PropertyName = "eye_center_lat_estimate_deg")]
    double EyeCenterLatEstimateDeg,

    [JsonProperty(PropertyName = "eye_center_lon_estimate_deg")]
    double EyeCenterLonEstimateDeg);
