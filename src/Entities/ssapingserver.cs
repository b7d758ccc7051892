/*
 * Maps one row of the ssapingservers table, whose name is plural unlike the class. It holds an
 * address and a name, a nullable Ipstatus with details text, and nullable Goodpings and Rndtripavg
 * integers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssapingservers")]
public class Ssapingserver
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("ipaddr")]
    public string? Ipaddr { get; set; }

    [Column("ipname")]
    public string? Ipname { get; set; }

    [Column("ipstatus")]
    public int? Ipstatus { get; set; }

    [Column("ipstatusdetails")]
    public string? Ipstatusdetails { get; set; }

    [Column("goodpings")]
    public int? Goodpings { get; set; }

    [Column("rndtripavg")]
    public int? Rndtripavg { get; set; }

    /// <summary>
    /// Dtimestamp is non-nullable, so a value that is never set is saved as DateTime.MinValue.
    /// </summary>
    [Column("dtimestamp")]
    public DateTime Dtimestamp { get; set; }
}
