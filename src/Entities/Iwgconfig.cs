/*
 * Maps one row of the iwgconfig table. Column attributes bind each property to its lowercase
 * column name, and StringLength caps the text columns. The Iwgconversionlookupid value also serves
 * as the foreign key for the Iwgconversionlookup navigation. Every column except Id is nullable,
 * so numeric flags that are not set are stored as NULL rather than 0.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("iwgconfig")]
public class Iwgconfig
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Column("iwgtype")]
    public int? iwgtype { get; set; }

    [Column("iwgrequiredcol")]
    public int? iwgrequiredcol { get; set; }

    [Column("aampsname")]
    [StringLength(500)]
    public string? Aampsname { get; set; }

    [Column("aampsindex")]
    public int? Aampsindex { get; set; }

    [Column("display")]
    [StringLength(100)]
    public string? Display { get; set; }

    [Column("abbr")]
    [StringLength(10)]
    public string? Abbr { get; set; }

    [Column("sourceid")]
    [StringLength(10)]
    public string? Sourceid { get; set; }

    [Column("isvisible")]
    public int? Isvisible { get; set; }

    [Column("sortorder")]
    public int? Sortorder { get; set; }

    /// <summary>
    /// The scrn800 group has a watch column, while the scrn640 group has only visibility, label,
    /// row and column.
    /// </summary>
    [Column("scrn800isvisible")]
    public int? scrn800isvisible { get; set; }

    [Column("scrn800label")]
    [StringLength(100)]
    public string? scrn800label { get; set; }

    [Column("scrn800row")]
    public int? scrn800row { get; set; }

    [Column("scrn800col")]
    public int? scrn800col { get; set; }

    [Column("scrn800watch")]
    public int? scrn800watch { get; set; }

    [Column("scrn640isvisible")]
    public int? scrn640isvisible { get; set; }

    [Column("scrn640label")]
    [StringLength(100)]
    public string? scrn640label { get; set; }

    [Column("scrn640row")]
    public int? scrn640row { get; set; }

    [Column("scrn640col")]
    public int? scrn640col { get; set; }

    [Column("description")]
    public string? Description { get; set; }

    [Column("iwgdecimalplaces")]
    public int? Iwgdecimalplaces { get; set; }

    /// <summary>
    /// Iwgunitslookupid is a plain nullable int with no navigation; only Iwgconversionlookupid is
    /// tied to a related entity below.
    /// </summary>
    [Column("iwgunitslookupid")]
    public int? Iwgunitslookupid { get; set; }

    [Column("iwgconversionlookupid")]
    public int? Iwgconversionlookupid { get; set; }

    /// <summary>
    /// lastobservedvalue is kept as text capped at 100 characters, not as a number.
    /// </summary>
    [Column("lastobservedvalue")]
    [StringLength(100)]
    public string? lastobservedvalue { get; set; }

    /// <summary>
    /// ForeignKey names Iwgconversionlookupid as the key, and InverseProperty pairs this reference
    /// with the Iwgconfigs collection on Iwgconversionlookup. A null id leaves the reference null.
    /// Because the property is virtual, lazy-loading proxies can override it when they are enabled.
    /// </summary>
    [ForeignKey("Iwgconversionlookupid")]
    [InverseProperty("Iwgconfigs")]
    public virtual Iwgconversionlookup? Iwgconversionlookup { get; set; }
}
