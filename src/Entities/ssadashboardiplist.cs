/*
 * Maps a named entry of the ssadashboardiplist table. Ipname and Ipaddr are capped at 100
 * characters, and Isenabled is a nullable int flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssadashboardiplist")]
public class Ssadashboardiplist
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("ipname")]
    [StringLength(100)]
    public string? Ipname { get; set; }

    [Column("ipaddr")]
    [StringLength(100)]
    public string? Ipaddr { get; set; }

    [Column("isenabled")]
    public int? Isenabled { get; set; }
}
