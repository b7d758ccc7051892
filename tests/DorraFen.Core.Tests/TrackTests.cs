/*
 * Feeds IWG1 lines to the app over UDP and checks the tracks it stores and serves, then covers
 * wind-barb spacing, settings written to appsettings.json, deletion by tail, hourly pruning, UAS
 * rows and the status endpoint. Line builds a 34-field data line whose values sit at the positions
 * named in Names, so a matching IWG1_NAMES header tells the app which field is which. Send writes
 * each datagram with a pause, and Track polls the track route until the expected row count appears
 * or about five seconds pass. Row seeds one AircraftData row straight into the database.
 */
using System.Net.Sockets;
using System.Text;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;

namespace DorraFen.Core.Tests;

[Collection("App")]
public class TrackTests(AppFixture app)
{
    // Column names of a small IWG1_NAMES header; the data line puts its values at the same places.
    private static readonly Dictionary<int, string> Names = new() { [8] = "GS.d", [12] = "ACCZref", [26] = "WS.d", [27] = "WD.d", [33] = "FLID" };

    /// <summary>
    /// Field 1 is the time, 2 and 3 latitude and longitude, 8 ground speed, 12 the value stored as
    /// gforce, 26 and 27 wind speed and direction, 33 the flight id; every other field is empty.
    /// </summary>
    private static string Line(DateTime time, double lat, double sog, string flid) =>
        "IWG1," + string.Join(",", Enumerable.Range(1, 34).Select(i => i switch
        {
            1 => time.ToString("yyyy-MM-ddTHH:mm:ss.fff"), 2 => lat.ToString(), 3 => "-80.5", 8 => sog.ToString(),
            12 => "1.25", 26 => "21.5", 27 => "270", 33 => flid, _ => ""
        }));

    private static void Send(int port, params string[] datagrams)
    {
        using var udp = new UdpClient();
        foreach (var d in datagrams)
        {
            udp.Send(Encoding.ASCII.GetBytes(d), new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, port));
            // The pause keeps the datagrams in send order, so the header is handled before the
            // lines that rely on it.
            Thread.Sleep(300);
        }
    }

    private List<AircraftDataDTO> Track(string tail, int expected)
    {
        var rows = new List<AircraftDataDTO>();
        // Fifty polls 100 ms apart give the app about five seconds to store the rows.
        for (var i = 0; i < 50 && rows.Count < expected; i++, Thread.Sleep(100))
            rows = app.Get<List<AircraftDataDTO>>($"/api/GetDALMELIAAircraftData?tailNumber={tail}");
        return rows;
    }

    private static AircraftData Row(string tail, string flight, DateTime time, double sog = 100) =>
        new() { TailNumber = tail, flightid = flight, Timestamp = time, Latitude = 25, Longitude = -80, SOG = sog, IWG_RAW = "IWG1" };

    [Fact]
    public void IWGStreamBuildsTheTrackThroughTheHeaderNames()
    {
        var start = DateTime.UtcNow.AddMinutes(-5);
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM \"AircraftData\""));
        // A crewed aircraft's id holding its tail at the end, with a wall-clock time five hours behind UTC.
        var crewed = Line(start.AddHours(-5), 27.75, 99, "2405AL8430310N49RF");
        // IndexOf(',', 5) skips the comma after "IWG1" and finds the one ending the timestamp, so
        // "-0500" lands at the end of field 1 and the time stored must come out five hours later,
        // back at start; the last datagram is malformed and must add no row.
        Send(7071, "IWG1_NAMES," + string.Join(",", Enumerable.Range(1, 34).Select(i => Names.GetValueOrDefault(i, "X" + i))), crewed.Insert(crewed.IndexOf(',', 5), "-0500"),
            Line(start.AddSeconds(30), 25.5, 101, "XXXXXXXXH1"), Line(start, 25.25, 100, "XXXXXXXXH1"), "IWG1,not,a,line");

        // The two H1 lines are expected under N42RF; though sent out of order, they come back
        // oldest first, 25.25 then 25.5.
        var track = Track("N42RF", 2);
        Assert.Equal([25.25, 25.5], track.Select(t => t.Latitude));
        Assert.Equal((100.0, 21.5, 270.0, 1.25), (track[0].SOG, track[0].WindSpeed, track[0].WindDirection, track[0].gforce));
        Assert.Equal("25.25,-80.5,N42RF", app.Get<string>("/api/GetCurrentAircraftPosition"));
        Assert.Equal("N42RF", app.Get<string>("/api/GetIwgTailNumberFromAampsDataJob"));
        var crewedRow = Assert.Single(Track("N49RF", 1));
        Assert.Equal((27.75, 99.0), (crewedRow.Latitude, crewedRow.SOG));
        Assert.Equal(start, crewedRow.Timestamp, TimeSpan.FromSeconds(1));
        // Three rows in all, two for N42RF and one for N49RF; the malformed line added none.
        app.Db(db => Assert.Equal(3, db.AircraftDatas.Count()));
        // The N49RF row is removed so it doesn't reach later tests.
        app.Get<string>("/api/DeletePoints?arg1=N49RF");
    }

    [Fact]
    public void BarbStepDecidesWhichRowsCarryABarbAndIsSaved()
    {
        var start = DateTime.UtcNow.AddMinutes(-10);
        // Five rows 30 seconds apart, at 0, 30, 60, 90 and 120 seconds.
        app.Db(db => db.AircraftDatas.AddRange(Enumerable.Range(0, 5).Select(i => Row("N43RF", "F1", start.AddSeconds(30 * i)))));

        Assert.Equal("OK: BarbInterval_Seconds = 120", app.Get<string>("/api/SetWindBarbStepEveryMinute?arg1=120"));
        // With a 120-second step only the rows at 0 and 120 seconds carry a barb; with 60 seconds
        // the rows at 0, 60 and 120 seconds do.
        Assert.Equal([true, false, false, false, true], Track("N43RF", 5).Select(t => t.IncludeWindBarb));
        // The interval is saved into appsettings.json under Sources:Primary, not only held in
        // memory.
        Assert.Equal(120, (int)JObject.Parse(File.ReadAllText(Path.Combine(app.ContentRoot, "appsettings.json")))["Sources"]["Primary"]["BarbInterval_Seconds"]);
        app.Get<string>("/api/SetWindBarbStepEveryMinute?arg1=60");
        Assert.Equal([true, false, true, false, true], Track("N43RF", 5).Select(t => t.IncludeWindBarb));
        // A step that is not a number gives ERROR.
        Assert.StartsWith("ERROR", app.Get<string>("/api/SetWindBarbStepEveryMinute?arg1=often"));
        app.Get<string>("/api/DeletePoints?arg1=N43RF");
    }

    [Fact]
    public void SetResetIWGConfigWritesTheItemsToTheSettings()
    {
        // A visible config row of type 0 at index 90.
        app.Db(db => db.Iwgconfigs.Add(new Iwgconfig { iwgtype = 0, Aampsname = "SST.1", Display = "Sea Surface", Abbr = "SST", Aampsindex = 90, Isvisible = 1 }));

        Assert.StartsWith("OK", app.Get<string>("/api/SetResetIWGConfig"));
        var items = JObject.Parse(File.ReadAllText(Path.Combine(app.ContentRoot, "appsettings.json")))["Sources"]["Primary"]["IWG_Items"];
        // The seeded row is expected among the IWG_Items, found by index 90, with Isvisible 1
        // written as true.
        var item = Assert.Single(items, i => (int)i["Index"] == 90);
        Assert.Equal(("SST.1", "Sea Surface", true), ((string)item["Name"]["AAMPS"], (string)item["Name"]["Display"], (bool)item["IsVisible"]));
    }

    [Fact]
    public void DeletePointsRemovesThatTailOnly()
    {
        var now = DateTime.UtcNow;
        app.Db(db => db.AircraftDatas.AddRange(Row("N43RF", "F1", now), Row("N49RF", "F2", now)));

        app.Get<string>("/api/DeletePoints?arg1=N43RF");

        app.Db(db => Assert.Equal((0, 1), (db.AircraftDatas.Count(a => a.TailNumber == "N43RF"), db.AircraftDatas.Count(a => a.TailNumber == "N49RF"))));
        app.Get<string>("/api/DeletePoints?arg1=N49RF");
    }

    [Fact]
    public void HourlyMaintenanceKeepsOnlyThePrimaryTailsCurrentFlight()
    {
        var now = DateTime.UtcNow;
        // OLD is two hours old and NEW is current, so only the OLD row is expected to go.
        app.Db(db => db.AircraftDatas.AddRange(Row("N42RF", "OLD", now.AddHours(-2)), Row("N42RF", "NEW", now.AddMinutes(-1)), Row("N42RF", "NEW", now, sog: 2)));

        using (var scope = app.Services.CreateScope())
            Assert.Equal(1, scope.ServiceProvider.GetRequiredService<INOAAAircraftService>().DeleteAircraftDataAsync().Result);

        // Afterwards only NEW rows remain for the primary tail.
        app.Db(db => Assert.Equal(["NEW"], db.AircraftDatas.Where(a => a.TailNumber == "N42RF").Select(a => a.flightid).ToList()));
        app.Get<string>("/api/DeletePoints?arg1=N42RF");
    }

    [Fact]
    public void BlackSwiftLinesComeBackAsBlackSwiftData()
    {
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM \"UASData\""));
        // This line goes to port 7072 and is expected back with flight id BS1 and its ground speed
        // and wind speed from fields 8 and 26.
        Send(7072, Line(DateTime.UtcNow, 26.75, 33, "XXXXXXXXB1"));

        var rows = new List<UASDataDTO>();
        for (var i = 0; i < 50 && rows.Count == 0; i++, Thread.Sleep(100))
            rows = app.Get<List<UASDataDTO>>("/api/GetBlackSwiftData");
        var row = Assert.Single(rows);
        Assert.Equal(("BS1", 26.75, 33.0, 21.5), (row.flightid, row.Latitude, row.GroundSpeed, row.WindSpeed));
    }

    [Fact]
    public void StatusServesTheNewestUASRowInThePollersForm()
    {
        var now = DateTime.UtcNow;
        // Two rows of different UASTypeId; only the newer one, at now, must reach the status.
        app.Db(db => db.UASDatas.AddRange(
            new UASData { UASTypeId = 1, Timestamp = now.AddMinutes(-1), Latitude = 10, Longitude = 10 },
            new UASData { UASTypeId = 3, Timestamp = now, Latitude = 17.5, Longitude = -64.25, Altitude = 1200, Heading = 135, FlightTimeMinutesRemaining = 42 }));

        // The status is fetched as raw text through the fixture's client and parsed as the package
        // DTO.
        var package = Newtonsoft.Json.JsonConvert.DeserializeObject<AreaIJsonPackageDTO>(app.CreateClient().GetStringAsync("/dalmelia/status").Result);

        Assert.Equal((17.5, -64.25, 1200.0, 135), (package.Telemetry.RefLatDeg, package.Telemetry.RefLonDeg, package.Telemetry.RefAltM, package.Telemetry.PsiCmdDeg));
        Assert.Equal(42, package.LowRateTelemetry.FlightTimeRemainingMin);
        // The GPS timestamp in microseconds, converted back, must match now to within a
        // millisecond.
        Assert.Equal(now, Extensions.ConversionExtensions.GpsTimeToDateTime(package.LowRateTelemetry.GpsTimestampUs), TimeSpan.FromMilliseconds(1));
    }
}
