/*
 * Maps the typedmarkerlookup table of marker kinds; the inverse navigation gathers the typedmarker
 * rows whose foreign key points at a kind.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

/// <summary>
/// The kinds of typed markers (drops, waypoints, landmarks, ...).
/// </summary>
[Table("typedmarkerlookup")]
public class Typedmarkerlookup
{
    /// <summary>
    /// InitialCreate seeds four kinds into this identity column.
    /// </summary>
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("name")]
    [StringLength(500)]
    public string Name { get; set; }

    [InverseProperty("Typedmarkerlookup")]
    public virtual ICollection<Typedmarker> Typedmarkers { get; set; } = new HashSet<Typedmarker>();
}
