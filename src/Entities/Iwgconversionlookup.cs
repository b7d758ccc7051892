/*
 * Entity Framework maps this class to the iwgconversionlookup table; each row is a conversion that
 * iwgconfig rows point at, gathered in Iwgconfigs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("iwgconversionlookup")]
public class Iwgconversionlookup
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("name")]
    [StringLength(500)]
    public string Name { get; set; }

    [Column("description")]
    public string? Description { get; set; }

    [InverseProperty("Iwgconversionlookup")]
    public virtual ICollection<Iwgconfig> Iwgconfigs { get; set; } = new HashSet<Iwgconfig>();
}
