/*
 * Checks two read-only reference routes against rows seeded directly through the database context:
 * GetAirports returns airport rows, and GetAirForceHDOBs returns recent observation messages with
 * their observations nested.
 */
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using Microsoft.EntityFrameworkCore;

namespace DorraFen.Core.Tests;

[Collection("App")]
public class ReferenceDataTests(AppFixture app)
{
    [Fact]
    public void GetAirportsReturnsTheAirportTable()
    {
        app.Db(db => db.Airports.Add(new Airport { AirportId = 7, Name = "Lakeland Linder", City = "Lakeland", CountryName = "United States", IATA = "LAL", ICAO = "KLAL", Altitude = 142, Latitude = 27.98, Longitude = -82.01 }));

        // Other airports may already be present, so the seeded row is found by its id 7.
        var airport = Assert.Single(app.Get<List<AirportDTO>>("/api/GetAirports"), a => a.AirportId == 7);
        Assert.Equal(("KLAL", 27.98, -82.01), (airport.ICAO, airport.Latitude, airport.Longitude));
    }

    [Fact]
    public void GetAirForceHDOBsReturnsMessagesWithObservationsSinceTheCutoff()
    {
        var now = DateTime.UtcNow;
        app.Db(db =>
        {
            db.Database.ExecuteSqlRaw("DELETE FROM \"HDOBMessage\"");
            db.HDOBMessages.Add(new HDOBMessage { MissionId = "AF305 0209A IRMA", ObservationNumber = 3, Timestamp = now, HighDensityObservations = { new HighDensityObservation { Timestamp = now, Latitude = 24.5f, Longitude = -79.25f, WindSpeed = 61 } } });
            // This message is three hours old and must fall before the cutoff, leaving only
            // observation number 3.
            db.HDOBMessages.Add(new HDOBMessage { MissionId = "AF305 0209A IRMA", ObservationNumber = 2, Timestamp = now.AddHours(-3) });
        });

        var message = Assert.Single(app.Get<List<HDOBDTO>>("/api/GetAirForceHDOBs"));
        // AircraftName is taken from the MissionId; here "AF305 0209A IRMA" yields its first word,
        // AF305.
        Assert.Equal((3, "AF305"), (message.ObservationNumber, message.AircraftName));
        var ob = Assert.Single(message.Observations);
        Assert.Equal((24.5f, -79.25f, 61), (ob.Latitude, ob.Longitude, ob.WindSpeed));
    }
}
