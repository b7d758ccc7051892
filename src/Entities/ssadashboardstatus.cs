/*
 * Maps one ssadashboardstatus row, with Dbname capped at 100 characters and Dbgroup, Dbsort,
 * Isenabled and Iswarning as nullable int columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("ssadashboardstatus")]
public class Ssadashboardstatus
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("dbname")]
    [StringLength(100)]
    public string? Dbname { get; set; }

    [Column("dbgroup")]
    public int? Dbgroup { get; set; }

    [Column("dbsort")]
    public int? Dbsort { get; set; }

    [Column("isenabled")]
    public int? Isenabled { get; set; }

    [Column("iswarning")]
    public int? Iswarning { get; set; }
}
