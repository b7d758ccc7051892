/*
 * Maps rows of the iwgunitslookup table: an identity key, a required name of at most 500
 * characters and an optional description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("iwgunitslookup")]
public class Iwgunitslookup
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("name")]
    [StringLength(500)]
    public string Name { get; set; }

    [Column("description")]
    public string? Description { get; set; }
}
