/*
 * Entity Framework model for a row of the fdlog table, mapping each property to its lowercase
 * column; only Id and Dtimestamp are non-nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities
{
    [Table("fdlog")]
    public class fdlog
    {
        /// <summary>
        /// No DatabaseGenerated attribute is set, so EF Core's convention treats this int key as
        /// database-generated.
        /// </summary>
        [Key]
        [Column("id")]
        public int Id { get; set; }

        [Column("flightid")]
        public string? Flightid { get; set; }

        [Column("dtimestamp")]
        public DateTime Dtimestamp { get; set; }

        [Column("logtypelookupid")]
        public int? Logtypelookupid { get; set; }

        [Column("eventcomments")]
        public string? Eventcomments { get; set; }

        [Column("currentdata")]
        public string? Currentdata { get; set; }

    }
}
