/*
 * Maps rows of the ssadashboardgroup table, which AlignSSAAndUASWithModel creates, with a required
 * group name of at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssadashboardgroup")]
public class Ssadashboardgroup
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("groupname")]
    [StringLength(100)]
    public string Groupname { get; set; }
}
