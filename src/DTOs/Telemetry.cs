/*
 * Defines immutable records that map one telemetry message, keyed by the JSON names in the
 * attributes, onto typed fields via Newtonsoft.Json. A Telemetry message carries header values as
 * numbers, such as reference position and commanded heading, altitude and speed, plus a list of
 * Sample readings. Each Sample keeps its scalar readings as strings and nests three composite
 * values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorraFen.Core.DTOs
{
    /// <summary>
    /// Scalar readings, including the timestamp and flags, are declared as strings, so any code
    /// that needs numbers must parse them itself. The units live only in the JSON key suffixes.
    /// </summary>
    public record Sample(
        [JsonProperty("timestamp_ms")] string TimestampMs,
        [JsonProperty("pth_temp_C")] string PthTempC,
        [JsonProperty("pth_humidity_pct")] string PthHumidityPct,
        [JsonProperty("pth_pressure_mbar")] string PthPressureMbar,
        [JsonProperty("ir_a_ambient_C")] string IrAAmbientC,
        [JsonProperty("ir_a_object_C")] string IrAObjectC,
        [JsonProperty("ir_b_ambient_C")] string IrBAmbientC,
        [JsonProperty("ir_b_object_C")] string IrBObjectC,
        [JsonProperty("ir_c_ambient_C")] string IrCAmbientC,
        [JsonProperty("ir_c_object_C")] string IrCObjectC,
        [JsonProperty("uas_lat_offset_deg")] string UasLatOffsetDeg,
        [JsonProperty("uas_lon_offset_deg")] string UasLonOffsetDeg,
        [JsonProperty("uas_alt_offset_m")] string UasAltOffsetM,
        [JsonProperty("eul_deg")] EulDeg EulDeg,
        [JsonProperty("vel_mps")] VelMps VelMps,
        [JsonProperty("uas_ias_mps")] string UasIasMps,
        [JsonProperty("uas_ambient_pressure_mbar")] string UasAmbientPressureMbar,
        [JsonProperty("wind_vel_mps")] WindVelMps WindVelMps,
        [JsonProperty("flags")] string Flags
    );

    /// <summary>
    /// Numeric header fields are bound directly as double, long or int, so one message's header
    /// values pair with its whole Samples list.
    /// </summary>
    public record Telemetry(
        [JsonProperty("flight_timestamp_ms")] double FlightTimestampMs,
        [JsonProperty("message_number")] long MessageNumber,
        [JsonProperty("uas_mode")] int UasMode,
        [JsonProperty("ref_lat_deg")] double RefLatDeg,
        [JsonProperty("ref_lon_deg")] double RefLonDeg,
        [JsonProperty("ref_alt_m")] double RefAltM,
        [JsonProperty("psi_cmd_deg")] int PsiCmdDeg,
        [JsonProperty("alt_cmd_ft_WGS84")] int AltCmdFtWGS84,
        [JsonProperty("vinf_cmd_kts")] int VinfCmdKts,
        [JsonProperty("samples")] IReadOnlyList<Sample> Samples
);
}
