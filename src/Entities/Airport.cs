/*
 * Entity Framework model for an airport reference record holding names, IATA and ICAO codes, a
 * time zone offset, altitude and coordinates.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

[Table("Airport")]
public class Airport
{
	/// <summary>
	/// The database does not generate AirportId, so each inserted row must carry its own id.
	/// </summary>
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	public int AirportId { get; set; }

	[StringLength(500)]
	public string? Name { get; set; }

	[StringLength(500)]
	public string? City { get; set; }

	[StringLength(500)]
	public string? CountryName { get; set; }

	[StringLength(10)]
	public string? IATA { get; set; }

	[StringLength(10)]
	public string? ICAO { get; set; }

	public double? TimeZoneOffset { get; set; }

	public int Altitude { get; set; }

	public double Latitude { get; set; }

	public double Longitude { get; set; }
}
