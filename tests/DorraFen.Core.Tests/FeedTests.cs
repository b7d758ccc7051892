/*
 * Runs the program's feed jobs against small Python HTTP servers from stubs/, each started on a
 * fixed port and loaded with JSON through Give, then checks what the jobs stored through the API
 * or the database. Tests that need other settings derive a program from the shared fixture with
 * Started, whose background jobs begin at once. Until polls a read until a condition holds,
 * because those jobs store data on their own schedule. Some tests instead call a service directly
 * in a scope, to control exactly when a poll happens.
 */
using System.Diagnostics;
using System.Globalization;
using DorraFen.Core.DTOs;
using DorraFen.Core.Services;
using DorraFen.Core.Services.Interfaces;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DorraFen.Core.Tests;

/// <summary>
/// The feed jobs against the stand-ins in stubs/, each on a program started with settings that
/// point it at its stand-in (its background work polls at once).
/// </summary>
[Collection("App")]
public class FeedTests(AppFixture app)
{
    [Fact]
    public async Task HDOBFeedMessagesAreStoredOnceWithConvertedPositions()
    {
        // UTC to whole seconds with a Z suffix.
        var stamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
        using var feed = new StandIn("hdob_feed.py", 5171, "abcde");
        // Both mission ids end in "0312A OTTO", so the single match below holds only if the second
        // poll adds no copy and the DALMELIA42 message is not listed.
        feed.Give("/messages", new[] { "AF309 0312A OTTO", "DALMELIA42 0312A OTTO" }.Select(mission => new
        {
            missionId = mission, observationNumber = 7, timestamp = stamp,
            observations = new[] { new { timestamp = stamp, latitude = 24.45, longitude = -79.15, windSpeed = 61 }, new { timestamp = stamp, latitude = 24.30, longitude = -80.0, windSpeed = 62 } }
        }));
        // Set only around the direct calls and cleared in finally, so later tests see no host or
        // token.
        Environment.SetEnvironmentVariable("ASPNETCORE_AIROPSHOST", "http://127.0.0.1:5171");
        Environment.SetEnvironmentVariable("ASPNETCORE_AIROPSTOKEN", "abcde");
        try
        {
            // Two polls of the same feed content: the second must not store the message again.
            for (var poll = 0; poll < 2; poll++)
            {
                using var scope = app.Services.CreateScope();
                Assert.True(await scope.ServiceProvider.GetRequiredService<IAirForceService>().UpdateAirForceHDObsAsync(default));
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("ASPNETCORE_AIROPSTOKEN", null);
            Environment.SetEnvironmentVariable("ASPNETCORE_AIROPSHOST", null);
        }

        var message = Assert.Single(app.Get<List<HDOBDTO>>("/api/GetAirForceHDOBs"), m => m.MissionId.EndsWith("0312A OTTO"));
        // The feed's 24.45 is read as 24 degrees 45 minutes and expected as 24.75; -79.15 becomes
        // -79.25.
        Assert.Equal("AF309", message.AircraftName);
        // 30 minutes and a whole number of degrees convert too.
        Assert.Equal([(24.75f, -79.25f, 61), (24.5f, -80f, 62)], message.Observations.Select(o => (o.Latitude, o.Longitude, o.WindSpeed)).OrderBy(o => o.Item3));
    }

    [Fact]
    public void HDOBTextGivesItsNumberAndObservationsUnderACommaCulture()
    {
        // The observation line gives 2427N and 07909W, expected as 24.27 and -79.09, and the wind
        // group 049018 gives speed 18.
        var text = "URNT15 KNHC 011212\n" + "AF309 0312A OTTO".PadRight(30) + "HDOB 07 20250901\n"
            + "121030 2427N 07909W 8427 01541 0035 +190 +137 049018 020 028 001 03\n" + "$$\n";
        var culture = CultureInfo.CurrentCulture;
        // de-DE writes decimals with a comma, so any parse that follows the current culture would
        // misread the numbers; the old culture is restored in finally.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var hdob = HDOBDTO.FromString(text);
            Assert.Equal(("AF309 0312A OTTO", 7), (hdob.MissionId, hdob.ObservationNumber));
            var ob = Assert.Single(hdob.Observations);
            Assert.Equal((24.27f, -79.09f, 18), (ob.Latitude, ob.Longitude, ob.WindSpeed));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void OtherFleetPositionsAreStoredForEveryTailButThePrimary()
    {
        // Cut to whole seconds so the stored timestamp still equals stamp after the "o" round trip
        // and the database.
        var stamp = DateTime.UtcNow.AddTicks(-(DateTime.UtcNow.Ticks % TimeSpan.TicksPerSecond)).AddMinutes(-1);
        using var positions = new StandIn("npad_positions.py", 5172, "npadcode");
        // Latitudes are 27.5 plus the index, so N43RF gets 28.5 and N49RF 29.5; the assertion
        // expects N42RF to be skipped as the primary tail.
        positions.Give("/positions", new[] { "N42RF", "N43RF", "N49RF" }.Select((tail, i) => new { tailNumber = tail, latitude = 27.5 + i, longitude = -82.5 + i, timestamp = stamp.ToString("o") }));
        using var program = Started(("Azure:NPADHost", "http://127.0.0.1:5172"), ("Azure:NPADToken", "npadcode"));

        // Repeated background refreshes can store the same position again, so Distinct collapses
        // them before the comparison.
        var rows = Until(() =>
        {
            var found = new List<(string, double, double)>();
            app.Db(db => found = db.AircraftDatas.Where(r => r.Timestamp == stamp).Select(r => new { r.TailNumber, r.Latitude, r.Longitude }).AsEnumerable().Select(r => (r.TailNumber, r.Latitude, r.Longitude)).ToList());
            return found.Distinct().OrderBy(r => r.Item1).ToList();
        }, found => found.Count >= 2);
        Assert.Equal([("N43RF", 28.5, -81.5), ("N49RF", 29.5, -80.5)], rows);

        // An aircraft whose answer lacks its latitude does not keep the next one from being stored.
        positions.Give("/positions", new object[] { new { tailNumber = "N43RF", latitude = (double?)null, longitude = -81.5 }, new { tailNumber = "N49RF", latitude = 30.5, longitude = -80.5 } });
        // A direct call: N43RF's null latitude makes its row fail, and only N49RF comes back.
        using var scope = program.Services.CreateScope();
        var stored = scope.ServiceProvider.GetRequiredService<INOAAAircraftService>().UpdateExternalDalmeliaAircraftDataAsync(default).Result;
        Assert.Equal([("N49RF", 30.5)], stored.Select(d => (d.TailNumber, d.Latitude)));
    }

    [Fact]
    public void UASStatusSourceFeedsAreaIAndBarron()
    {
        using var source = new StandIn("uas_status.py", 5173);
        source.Give("/position", new { lat = 26.25, lon = -80.75, alt_m = 900, heading = 135, minutes_left = 42 });
        // Both sources poll the same server, Barron on a deeper path.
        using var program = Started(("Sources:AreaI:Enabled", "true"), ("Sources:AreaI:URL", "http://127.0.0.1:5173"),
            ("Sources:Barron:Enabled", "true"), ("Sources:Barron:URL", "http://127.0.0.1:5173/dalmelia/status"));

        // Each route must yield a row with its own UASTypeId: 1 for AreaI, 3 for Barron.
        foreach (var (route, type) in new[] { ("GetAreaIData", 1), ("GetBarronAssociatesData", 3) })
        {
            var row = Until(() => Get<List<UASDataDTO>>(program, route), rows => rows.Any(r => r.Latitude == 26.25)).First(r => r.Latitude == 26.25);
            Assert.Equal((type, -80.75, 900.0, 135.0, 42), (row.UASTypeId, row.Longitude, row.Altitude, row.Heading, row.FlightTimeMinutesRemaining));
        }
    }

    [Fact]
    public void SimulationSettingFeedsAreaIFromAltiusJson()
    {
        // The URL value SIMULATION makes the AreaI feed produce its own data instead of polling.
        using var program = Started(("Sources:AreaI:Enabled", "true"), ("Sources:AreaI:URL", "SIMULATION"));

        // Takes the earliest row, by id, in the 4990 to 5020 altitude band.
        var row = Until(() => Get<List<UASDataDTO>>(program, "GetAreaIData").Where(r => r.Altitude is >= 4990 and < 5020).ToList(), rows => rows.Count > 0).MinBy(r => r.UASDataId);
        Assert.InRange(row.Latitude, 25.4, 25.6);
        Assert.InRange(row.Longitude, -79.6, -79.4);
    }

    [Fact]
    public async Task WindbornePositionsReachTheCachedFileAndAWrongKeyKeepsIt()
    {
        // Relative to the working directory; deleted first so its existence proves a fresh write.
        var file = Path.Combine("wwwroot", "windbornepositions", "windborne_positions.json");
        if (File.Exists(file))
            File.Delete(file);
        // The server is given the client id and key-1 as the credentials it accepts.
        using var windborne = new StandIn("windborne.py", 5174, "cid", "key-1");
        windborne.Give("/positions", new[] { new { latitude = 30.5, longitude = -70.25, altitude = 12000 } });
        using (var program = Started(("Windborne:Host", "http://127.0.0.1:5174"), ("Windborne:ClientId", "cid"), ("Windborne:ApiKey", "key-1")))
            Until(() => File.Exists(file), found => found);
        var cached = File.ReadAllText(file);
        Assert.Equal(-70.25, Assert.Single(JsonConvert.DeserializeObject<PositionResponse>(cached).Positions).Longitude);

        windborne.Give("/positions", new[] { new { latitude = 31.5, longitude = -71.25, altitude = 11000 } });
        // key-2 is refused: CallWindborneApiAsync returns "ERROR" and the cached file keeps its
        // first content.
        using (var program = Started(("Windborne:Host", "http://127.0.0.1:5174"), ("Windborne:ClientId", "cid"), ("Windborne:ApiKey", "key-2")))
        using (var scope = program.Services.CreateScope())
            Assert.Equal("ERROR", await scope.ServiceProvider.GetRequiredService<IWindborneService>().CallWindborneApiAsync());
        Assert.Equal(cached, File.ReadAllText(file));
    }

    private WebApplicationFactory<Program> Started(params (string Key, string Value)[] settings)
    {
        // The UDP ports stay with the shared program.
        var program = app.WithWebHostBuilder(b =>
        {
            b.UseSetting("Sources:Primary:IWG_PORT", "0");
            b.UseSetting("Sources:BlackSwift:Enabled", "false");
            foreach (var s in settings) b.UseSetting(s.Key, s.Value);
        });
        // Reading Services builds and starts the host, so its background work is running when
        // Started returns.
        _ = program.Services;
        return program;
    }

    private static T Get<T>(WebApplicationFactory<Program> program, string route) =>
        JsonConvert.DeserializeObject<T>(program.CreateClient().GetStringAsync("/api/" + route).Result);

    /// <summary>
    /// Reads once, then up to 100 more times about 100 ms apart; the last value comes back even
    /// when done never holds, so the caller's assertion shows it.
    /// </summary>
    private static T Until<T>(Func<T> read, Func<T, bool> done)
    {
        var value = read();
        for (var i = 0; i < 100 && !done(value); i++, Thread.Sleep(100))
            value = read();
        return value;
    }

    /// <summary>A stand-in from stubs/ run by Debian's python3 (which has python3-brotli).</summary>
    private sealed class StandIn(string script, int port, params string[] args) : IDisposable
    {
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));
        /// <summary>
        /// The script gets the port, then any extra arguments.
        /// </summary>
        private readonly Process _process = Process.Start("/usr/bin/python3", [Path.Combine(Stubs, script), port.ToString(), .. args]);

        /// <summary>
        /// Retries about every 100 ms while the server is not yet listening (the failed connection
        /// surfaces as AggregateException from .Result); after 50 retries it is thrown, and a
        /// non-success status fails at once.
        /// </summary>
        public void Give(string path, object given)
        {
            using var http = new HttpClient();
            for (var i = 0; ; i++, Thread.Sleep(100))
                try { http.PostAsync($"http://127.0.0.1:{port}{path}", new StringContent(JsonConvert.SerializeObject(given))).Result.EnsureSuccessStatusCode(); return; }
                catch (AggregateException) when (i < 50) { }
        }

        /// <summary>
        /// Killing the process frees its port for the next test.
        /// </summary>
        public void Dispose() { _process.Kill(); _process.Dispose(); }
    }
}
