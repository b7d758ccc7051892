/*
 * Maps one ssadashboardirc row: a required Dtimestamp, a nullable Istatus, and Ircsource and
 * Ircdetails text with no length cap declared here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssadashboardirc")]
public class Ssadashboardirc
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("dtimestamp")]
    public DateTime Dtimestamp { get; set; }

    [Column("istatus")]
    public int? Istatus { get; set; }

    [Column("ircsource")]
    public string? Ircsource { get; set; }

    [Column("ircdetails")]
    public string? Ircdetails { get; set; }
}
