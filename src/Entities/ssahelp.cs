/*
 * Maps rows of the ssahelp table: optional help text, with an optional dbid beside each entry.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssahelp")]
public class ssahelp
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("dbid")]
    public int? Dbid { get; set; }

    [Column("helpdetails")]
    public string? Helpdetails { get; set; }
}
