/*
 * Exercises the routes that move point, log and simulation files between this machine and the
 * mission data host over SSH and SFTP. Because the host is this machine reached as the current
 * user, a test writes a file under Home to stand for a host file, or reads one there to see what a
 * command sent. SetMarkers clears and reposts the typed markers a command reads or replaces, and
 * Service opens a DI scope to call the aircraft service directly where the test needs a method
 * rather than a route. Point files hold one point per line: a name, then latitude and longitude as
 * degrees and minutes.
 */
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DorraFen.Core.Tests;

/// <summary>
/// Against the OpenSSH server that .ci/run starts on 127.0.0.1 (MDS_IP), reached as the current
/// user; the host's files are this machine's files under that user's home folder.
/// </summary>
[Collection("App")]
public class MissionDataHostTests(AppFixture app)
{
    /// <summary>
    /// Remote paths resolve under this folder, so host-side files are written and read here.
    /// </summary>
    private static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

    private T Service<T>(Func<INOAAAircraftService, T> call)
    {
        using var scope = app.Services.CreateScope();
        return call(scope.ServiceProvider.GetRequiredService<INOAAAircraftService>());
    }

    private void SetMarkers(params TypedMarkerDTO[] markers)
    {
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM typedmarker"));
        // The count the route reports is not checked; the tests read the markers back through
        // other routes.
        app.Get<string>("/api/SetTypedMarkers?arg1=" + Uri.EscapeDataString(JsonConvert.SerializeObject(markers)));
    }

    [Theory]
    [InlineData("GetDrops", "drops.txt", "GetDrops", "D1 25 30.00 -080 15.00\nD2 -10 06.00 120 45.00\n", 25.5, -80.25)]
    [InlineData("GetLandMarks", "landmarks.txt", "GetLandmarks", "NCExa 34 44.42 -077 29.74\nL2 -10 06.00 120 45.00\n", 34.740333, -77.495667)]
    [InlineData("RefreshScreen800WayPoints", "waypoint1.txt", "GetWaypoints", "WP1 25 30.15 -80 12.30\nWP2 -10 06.00 120 45.00\n", 25.504167, -80.208333)]
    public void APointFileOnTheHostReplacesThatKind(string command, string file, string route, string lines, double lat, double lon)
    {
        // One OLD marker of each of the first three kinds; a command must replace only its own
        // kind.
        SetMarkers(new() { pointname = "OLD", typedmarkerlookupid = 1 }, new() { pointname = "OLD", typedmarkerlookupid = 2 }, new() { pointname = "OLD", typedmarkerlookupid = 3 });
        // Drop and landmark lines use decimal minutes, so 34 44.42 gives 34 + 44.42/60 =
        // 34.740333, while the waypoint line reads the part after the point as seconds: 25 30.15
        // gives 25 + 30/60 + 15/3600 = 25.504167; in each case the minutes take the sign of the
        // degrees, so -10 06.00 is -10.1.
        File.WriteAllText(Path.Combine(Home, file), lines);

        // The command answers with the number of points it read from the file.
        Assert.Equal("2", app.Get<string>("/api/GetFromMDS?arg1=" + command));

        var points = app.Get<List<TypedMarkerDTO>>("/api/" + route);
        Assert.Equal(2, points.Count);
        Assert.Equal((lat, lon), (Math.Round(points[0].Latitude, 6), Math.Round(points[0].Longitude, 6)));
        Assert.Equal((-10.1, 120.75), (Math.Round(points[1].Latitude, 6), Math.Round(points[1].Longitude, 6)));
        // The two OLD markers of the other kinds must survive.
        Assert.Equal(2, app.Get<List<TypedMarkerDTO>>("/api/GetTypedMarkers").Count(m => m.pointname == "OLD"));
    }

    [Theory]
    [InlineData("SetDrops", "drops.txt", 1)]
    [InlineData("SetLandMarks", "landmarks.txt", 3)]
    [InlineData("SetWayPoints", "waypoint1.txt", 2)]
    public void SetFilesOnTheHostParseBackToThePoints(string command, string file, int kind)
    {
        // X has kind % 3 + 1, which maps 1 to 2, 2 to 3 and 3 to 1, so it is always another kind
        // and must not be written.
        SetMarkers(new() { pointname = "P1", typedmarkerlookupid = kind, Latitude = 25.504167, Longitude = -80.208333 },
            new() { pointname = "P2", typedmarkerlookupid = kind, Latitude = -0.5, Longitude = 179.999 }, new() { pointname = "X", typedmarkerlookupid = kind % 3 + 1 });
        // Deleting the file first makes sure the lines read below were written by this command.
        File.Delete(Path.Combine(Home, file));

        Assert.DoesNotContain("ERROR", app.Get<string>("/api/GetFromMDS?arg1=" + command));

        // Each line is parsed back with the FromString of its kind's DTO; dynamic lets the three
        // DTO types share one list.
        var points = File.ReadAllLines(Path.Combine(Home, file))
            .Select(line => (dynamic)(kind == 1 ? DropDTO.FromString(line) : kind == 3 ? LandmarkDTO.FromString(line) : WaypointDTO.FromString(line))).ToList();
        Assert.Equal(["P1", "P2"], points.Select(p => (string)p.pointname));
        // The 0.0002 tolerance allows for rounding through the file's minute format.
        Assert.Equal(25.504167, (double)points[0].Latitude, 0.0002);
        Assert.Equal(-80.208333, (double)points[0].Longitude, 0.0002);
        Assert.Equal(-0.5, (double)points[1].Latitude, 0.0002);
        Assert.Equal(179.999, (double)points[1].Longitude, 0.0002);
    }

    [Fact]
    public void AMissingRemoteFileOrARefusingHostGivesAnErrorText()
    {
        File.Delete(Path.Combine(Home, "landmarks.txt"));
        // A stale copy in the temp folder must not be loaded when the host has no file, and the
        // failed fetch must leave it deleted.
        File.WriteAllText(Path.Combine(Path.GetTempPath(), "landmarks.txt"), "STALE 1 00.00 1 00.00\n");

        Assert.StartsWith("ERROR", app.Get<string>("/api/GetFromMDS?arg1=GetLandMarks"));
        Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "landmarks.txt")));
        // Port 1 is expected to refuse the connection, which must come back as an ERROR text.
        Assert.StartsWith("ERROR", Service(s => s.SshSendScriptingCommand(Environment.UserName, "127.0.0.1", 1, "true", ".").Result));
        Assert.StartsWith("ERROR", Service(s => s.SftpGetFileInfo("127.0.0.1", "", "no-such-file").Result));
    }

    [Fact]
    public void SftpGetFileInfoGivesTheRemoteFileSize()
    {
        File.WriteAllText(Path.Combine(Home, "drops.txt"), "12345");
        // The five characters written give a remote size of 5 bytes.
        Assert.StartsWith("drops.txt 5 bytes", Service(s => s.SftpGetFileInfo("127.0.0.1", "", "drops.txt").Result));
    }

    [Fact]
    public void WriteDropsLandmarksFileWritesBothKinds()
    {
        SetMarkers(new() { pointname = "D1", typedmarkerlookupid = 1, Latitude = 25.5, Longitude = -80.25 },
            new() { pointname = "W1", typedmarkerlookupid = 2 }, new() { pointname = "L1", typedmarkerlookupid = 3, Latitude = 34.5, Longitude = -77 });

        // Only drops and landmarks are written, so the waypoint W1 is left out and the count is 2;
        // the file goes to wwwroot on this machine.
        Assert.Equal("2 points written to dl.txt", app.Get<string>("/api/WriteDropsLandmarksFile?arg1=dl.txt"));
        // Longitude degrees are padded to three digits with a sign, so -77 becomes -077 00.00.
        Assert.Equal(["D1 25 30.00 -080 15.00", "L1 34 30.00 -077 00.00"], File.ReadAllLines(Path.Combine("wwwroot", "dl.txt")));
    }

    [Fact]
    public void WriteSimFileSendsTheFlightsIWGLines()
    {
        Directory.CreateDirectory(Path.Combine(Home, "sim"));
        var t = DateTime.UtcNow;
        // The SIMF1 rows are added newest first, so the file's order must come from the
        // timestamps; the SIMF2 row must be left out.
        app.Db(db => db.AircraftDatas.AddRange(
            new AircraftData { TailNumber = "N42RF", flightid = "SIMF1", Timestamp = t.AddSeconds(1), IWG_RAW = "IWG1,second" },
            new AircraftData { TailNumber = "N42RF", flightid = "SIMF1", Timestamp = t, IWG_RAW = "IWG1,first" },
            new AircraftData { TailNumber = "N42RF", flightid = "SIMF2", Timestamp = t, IWG_RAW = "IWG1,other" }));

        Assert.StartsWith("2 IWG lines", app.Get<string>("/api/WriteSimFile?arg1=SIMF1"));
        Assert.Equal(["IWG1,first", "IWG1,second"], File.ReadAllLines(Path.Combine(Home, "sim", "SIMF1.txt")));
        // No SIMF1.txt may remain in the temp folder after the send.
        Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "SIMF1.txt")));
    }

    [Fact]
    public void SimulationSpeedAndListActOnTheHost()
    {
        Directory.CreateDirectory(Path.Combine(Home, "sim"));
        File.WriteAllText(Path.Combine(Home, "sim", "SIMLIST.txt"), "");

        // The route echoes the speed file written on the host, trailing newline included.
        Assert.Equal("1.5\n", app.Get<string>("/api/SetSimulationSpeed?arg1=1.5"));
        Assert.Equal("1.5\n", File.ReadAllText(Path.Combine(Home, "sim", "speed")));
        // A speed that is not a number gives ERROR.
        Assert.StartsWith("ERROR", app.Get<string>("/api/SetSimulationSpeed?arg1=fast"));
        // The route answers with the list name plus .txt; the empty file is created under sim
        // beforehand.
        Assert.Equal("SIMLIST.txt", app.Get<string>("/api/SetRefreshSimulationList?arg1=SIMLIST"));
    }
}
