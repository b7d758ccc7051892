/*
 * Maps one UASData row. With no Column attributes, each property maps to a column of the same
 * name, except UasRaw, which maps to UAS_RAW.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("UASData")]
public class UASData
{
    /// <summary>
    /// The database assigns UASDataId on insert, so callers leave it at 0 when adding rows.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int UASDataId { get; set; }

    /// <summary>
    /// UASTypeId is non-nullable, so every row must carry a type id. It is the key for the Type
    /// navigation, which is paired with the Data collection on UASType.
    /// </summary>
    public int UASTypeId { get; set; }

    public DateTime Timestamp { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public double Altitude { get; set; }

    public int FlightTimeMinutesRemaining { get; set; }

    public int FlightTimeMs { get; set; }

    public double Heading { get; set; }

    public double? Track { get; set; }

    public double? AirSpeedTrue { get; set; }

    public double? AirSpeedInd { get; set; }

    public double? GroundSpeed { get; set; }

    /// <summary>
    /// BatteryRemaining, RadioSignal and LastComms start at 0 rather than null on new instances.
    /// </summary>
    public double? BatteryRemaining { get; set; } = 0;

    public double? WindSpeed { get; set; }

    public double? WindDirection { get; set; }

    public double? AirTemp { get; set; }

    public double? Humidity { get; set; }

    public double? Pressure { get; set; }

    public double? SeaSurfaceTemp { get; set; }

    public string? flightid { get; set; }

    public double? LaserAlt { get; set; }

    public int? RadioSignal { get; set; } = 0;

    public int? LastComms { get; set; } = 0;

    [Column("UAS_RAW")]
    public string? UasRaw { get; set; }

    [ForeignKey("UASTypeId")]
    [InverseProperty("Data")]
    public virtual UASType? Type { get; set; }
}
