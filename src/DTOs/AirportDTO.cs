/*
 * Holds one airport's codes, place and coordinates in a mutable record.
 */
namespace DorraFen.Core.DTOs;

public record AirportDTO
{
    public int AirportId { get; set; }

    public string? Name { get; set; }

    public string? City { get; set; }

    public string? CountryName { get; set; }

    public string? IATA { get; set; }

    public string? ICAO { get; set; }

    /// <summary>
    /// Nullable so an unknown offset stays distinct from zero.
    /// </summary>
    public double? TimeZoneOffset { get; set; }

    public int Altitude { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }
}
