/*
 * Exercises the flight-log routes through the shared app fixture. Track empties the AircraftData
 * table and reseeds it with rows for tail N42RF, each timestamped a given number of minutes before
 * now, so a test decides which flight counts as current. SetFDLog and SetSSALog are checked to
 * file a comment under the newest row's flight, or to answer ERROR when the track is empty. The
 * second test deletes one entry through GetFromMDS and checks the JSON file written from what
 * remains.
 */
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace DorraFen.Core.Tests;

[Collection("App")]
public class LogTests(AppFixture app)
{
    /// <summary>
    /// Replaces the track with rows of the primary tail: (flight id, minutes ago, gforce).
    /// </summary>
    internal static void Track(AppFixture app, params (string Flight, int MinutesAgo, double GForce)[] rows) => app.Db(db =>
    {
        // Every row is removed first, so rows left by other tests sharing the fixture can't decide
        // the current flight.
        db.Database.ExecuteSqlRaw("DELETE FROM \"AircraftData\"");
        foreach (var (flight, ago, g) in rows)
            db.AircraftDatas.Add(new AircraftData { TailNumber = "N42RF", flightid = flight, Timestamp = DateTime.UtcNow.AddMinutes(-ago), Latitude = 25, Longitude = -80, gforce = g, IWG_RAW = "IWG1" });
    });

    [Fact]
    public void LogsGoUnderTheCurrentFlightOrReturnTheProcedureError()
    {
        Track(app);
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM fdlog; DELETE FROM ssalog"));
        // With no track there is no flight to attach an entry to, so both routes must answer with
        // the bare text ERROR.
        Assert.Equal(("ERROR", "ERROR"), (app.Get<string>("/api/SetFDLog?arg1=x"), app.Get<string>("/api/SetSSALog?arg1=x")));

        // F-NEW is one minute old and F-OLD sixty, so F-NEW is the flight both entries must carry.
        Track(app, ("F-NEW", 1, 1), ("F-OLD", 60, 1));
        // The quote and semicolon are escaped only for the URL; the stored comment must come back
        // unchanged.
        var comment = Uri.EscapeDataString("O'Brien; eye");
        Assert.Equal("FDLog Inserted", app.Get<string>("/api/SetFDLog?arg1=" + comment));
        Assert.Equal("SSALog Inserted", app.Get<string>("/api/SetSSALog?arg1=" + comment));
        app.Db(db =>
        {
            Assert.Equal(("F-NEW", "O'Brien; eye"), db.Fdlogs.AsEnumerable().Select(f => (f.Flightid, f.Eventcomments)).Single());
            Assert.Equal(("F-NEW", "O'Brien; eye"), db.ssalogs.AsEnumerable().Select(f => (f.Flightid, f.Eventcomments)).Single());
        });
    }

    [Fact]
    public void WriteFDLogFileWritesTheFlightsEntriesLeftAfterDeleteFDLog()
    {
        Track(app, ("F-1", 1, 1));
        // The F-0 entry belongs to another flight and must not reach the written file.
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM fdlog; INSERT INTO fdlog (flightid, dtimestamp, eventcomments) VALUES ('F-0', now(), 'other flight')"));
        foreach (var comment in new[] { "first", "second", "third" })
            app.Get<string>("/api/SetFDLog?arg1=" + comment);
        var second = 0;
        app.Db(db => second = db.Fdlogs.Single(f => f.Eventcomments == "second").Id);

        // The command name and the row id are joined with no separator, and the route answers 1
        // for the removed row.
        Assert.Equal("1", app.Get<string>($"/api/GetFromMDS?arg1=DeleteFDLog{second}"));
        Assert.Equal("FDLog File Written: wwwroot/fdlog-test.json", app.Get<string>("/api/WriteFDLogFile?arg1=fdlog-test.json"));
        var entries = JsonConvert.DeserializeObject<List<FdLogDTO>>(File.ReadAllText("wwwroot/fdlog-test.json"));
        // Both the F-0 entry and the deleted "second" are absent, and the remaining entries keep
        // their order.
        Assert.Equal(["first", "third"], entries.Select(e => e.eventcomments));
    }
}
