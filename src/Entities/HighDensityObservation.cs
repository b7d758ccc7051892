/*
 * Entity Framework model for one observation inside an HDOBMessage, storing position as floats and
 * pressure, height, temperature, wind, rain rate and quality-control values as integers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities
{
	[Table("HighDensityObservation")]
	public  class HighDensityObservation
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int HighDensityObservationId { get; set; }
		/// <summary>
		/// This is the foreign key named by the HDOBMessage property below; as a non-nullable int,
		/// it ties every observation to exactly one message.
		/// </summary>
		public int HDOBMessageId { get; set; }
		public DateTime Timestamp { get; set; }
		public float Latitude { get; set; }
		public float Longitude { get; set; }
		public int AirPressure { get; set; }
		public int Height { get; set; }
		public int SurfacePressure { get; set; }
		public int AirTemperature { get; set; }
		public int DewPointTemperature { get; set; }
		public int WindSpeed { get; set; }
		public int WindDirection { get; set; }
		public int MaxWindSpeed { get; set; }
		public int MaxSurfaceWindSpeedSFMR { get; set; }
		public int RainRateSFMR { get; set; }

		public int PositionQC { get; set; }
		public int MetQC { get; set; }

		[ForeignKey("HDOBMessageId")]
		[InverseProperty("HighDensityObservations")]
		public virtual HDOBMessage HDOBMessage { get; set; }
	}
}
