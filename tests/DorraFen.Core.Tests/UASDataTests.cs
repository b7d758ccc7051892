/*
 * Integration tests that seed the UASData table through the shared app fixture, call HTTP routes,
 * and check the rows those routes return. Each test empties the table first, so rows from other
 * tests don't affect the results.
 */
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using Microsoft.EntityFrameworkCore;

namespace DorraFen.Core.Tests;

[Collection("App")]
public class UASDataTests(AppFixture app)
{
    /// <summary>
    /// Longitude and raw text are fixed, so only type, flight, time and latitude tell rows apart.
    /// </summary>
    private static UASData Row(int type, string flight, DateTime time, double lat) =>
        new() { UASTypeId = type, flightid = flight, Timestamp = time, Latitude = lat, Longitude = -80, UasRaw = "IWG1,raw" };

    [Theory]
    [InlineData("GetAreaIData", 1)]
    [InlineData("GetBlackSwiftData", 2)]
    [InlineData("GetBarronAssociatesData", 3)]
    public void EachUASRouteReturnsItsTypeSinceTheCutoff(string route, int type)
    {
        var now = DateTime.UtcNow;
        app.Db(db =>
        {
            db.Database.ExecuteSqlRaw("DELETE FROM \"UASData\"");
            // Each type gets a current row at latitude 20+type and a 13-hour-old row at 30+type.
            // For type 2 the test expects a single row at 22, so the older row must be filtered
            // out.
            foreach (var t in new[] { 1, 2, 3 })
                db.UASDatas.AddRange(Row(t, "BS1", now, 20 + t), Row(t, "BS1", now.AddHours(-13), 30 + t));
        });

        var row = Assert.Single(app.Get<List<UASDataDTO>>("/api/" + route));
        Assert.Equal((type, 20.0 + type, "IWG1,raw"), (row.UASTypeId, row.Latitude, row.UAS_RAW));
    }

    [Fact]
    public void DeleteOldUASPointsRemovesOnlyThatFlight()
    {
        var now = DateTime.UtcNow;
        app.Db(db =>
        {
            db.Database.ExecuteSqlRaw("DELETE FROM \"UASData\"");
            db.UASDatas.AddRange(Row(2, "BS1", now, 21), Row(2, "BS2", now, 22));
        });

        app.Get<string>("/api/DeleteOldUASPoints?arg1=BS1");

        // Both seeded rows are type 2, so this route shows whether BS2 survived the deletion of
        // BS1.
        Assert.Equal(["BS2"], app.Get<List<UASDataDTO>>("/api/GetBlackSwiftData").Select(r => r.flightid));
    }
}
