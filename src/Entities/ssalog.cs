/*
 * Maps one ssalog row: a flight id, a required Dtimestamp, and Eventcomments and Currentdata text
 * columns with no length cap declared here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssalog")]
public class ssalog
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("flightid")]
    public string? Flightid { get; set; }

    [Column("dtimestamp")]
    public DateTime Dtimestamp { get; set; }

    [Column("eventcomments")]
    public string? Eventcomments { get; set; }

    [Column("currentdata")]
    public string? Currentdata { get; set; }
}
