/*
 * Entity Framework model for one timestamped position report of an aircraft, with a required raw
 * text line next to parsed position, speed, wind and g-force values, linked to Aircraft by
 * TailNumber.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities
{
	[Table("AircraftData")]
	public class AircraftData
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int AircraftDataId { get; set; }

		public string TailNumber { get; set; }
		public string? flightid { get; set; }
		public DateTime Timestamp { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double? SOG { get; set; }
		public double? windspeed { get; set; }
		public double? winddirection { get; set; }
		public double? gforce { get; set; }

		[Required]
		public string IWG_RAW { get; set; }

		/// <summary>
		/// TailNumber is the foreign key to Aircraft's primary key, pairing with
		/// Aircraft.AircraftDatas.
		/// </summary>
		[ForeignKey("TailNumber")]
		[InverseProperty("AircraftDatas")]
		public virtual Aircraft Aircraft { get; set; }
	}
}
