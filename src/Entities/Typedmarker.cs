/*
 * Maps a named point in the typedmarker table, with a required latitude and longitude and a set of
 * integer flag columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("typedmarker")]
public class Typedmarker
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("name")]
    [StringLength(500)]
    public string? Name { get; set; }

    [Column("description")]
    [StringLength(500)]
    public string? Description { get; set; }

    [Column("latitude")]
    public double Latitude { get; set; }

    [Column("longitude")]
    public double Longitude { get; set; }

    /// <summary>
    /// The lookup id and each flag default to 0 on new instances, so inserts write 0 instead of
    /// NULL unless a caller sets null explicitly.
    /// </summary>
    [Column("typedmarkerlookupid")]
    public int? Typedmarkerlookupid { get; set; } = 0;

    [Column("ifavorite")]
    public int? Ifavorite { get; set; } = 0;

    [Column("isequence")]
    public int? Isequence { get; set; } = 0;

    [Column("waypoint")]
    public int? waypoint { get; set; } = 0;

    [Column("emergencypoint")]
    public int? Emergencypoint { get; set; } = 0;

    [Column("suggestedpoint")]
    public int? Suggestedpoint { get; set; } = 0;

    /// <summary>
    /// Typedmarkerlookupid is the key for this reference, which is paired with the Typedmarkers
    /// collection on Typedmarkerlookup.
    /// </summary>
    [ForeignKey("Typedmarkerlookupid")]
    [InverseProperty("Typedmarkers")]
    public virtual Typedmarkerlookup? Typedmarkerlookup { get; set; }
}
