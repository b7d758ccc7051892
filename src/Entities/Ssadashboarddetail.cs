/*
 * Maps a row of the ssadashboarddetails table, whose name is plural unlike the class. Dbid is a
 * plain nullable int with no declared relationship, and Dtimestamp is required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssadashboarddetails")]
public class Ssadashboarddetail
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("dbid")]
    public int? Dbid { get; set; }

    [Column("dtimestamp")]
    public DateTime Dtimestamp { get; set; }

    [Column("istatus")]
    public int? Istatus { get; set; }

    [Column("errordetails")]
    public string? Errordetails { get; set; }
}
