using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Entities;
using DorraFen.Core.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;

namespace DorraFen.Core.Tests;

[Collection("App")]
public class SSATests(AppFixture app)
{
    [Fact]
    public void GetSSAValuesReturnsTheNewestRowsAndTheCurrentFlightsGForce()
    {
        // F-NEW is the current flight: over all its rows the maximum is 2.1 and the minimum -0.4,
        // and over the last ten minutes only the 1- and 5-minute rows count, giving 1.2 and 0.8;
        // F-OLD's 3.5 must be ignored.
        LogTests.Track(app, ("F-NEW", 1, 0.8), ("F-NEW", 5, 1.2), ("F-NEW", 20, -0.4), ("F-NEW", 30, 2.1), ("F-OLD", 180, 3.5));
        var now = DateTime.UtcNow;
        app.Db(db =>
        {
            db.Database.ExecuteSqlRaw("DELETE FROM ssadashboard; DELETE FROM ssadashboardstatus; DELETE FROM ssapingservers; DELETE FROM ssadashboardirc");
            // Only the newest dashboard and IRC rows come back, each as a single object.
            db.Ssadashboards.AddRange(new ssadashboard { Dtimestamp = now, Errordetails = "new" }, new ssadashboard { Dtimestamp = now.AddHours(-1), Errordetails = "old" });
            // Statuses come back ordered by Dbsort, so SFMR (sort 1) precedes TDR (sort 2).
            db.Ssadashboardstatuses.AddRange(new Ssadashboardstatus { Dbname = "TDR", Dbgroup = 1, Dbsort = 2 }, new Ssadashboardstatus { Dbname = "SFMR", Dbgroup = 1, Dbsort = 1 });
            db.Ssapingservers.AddRange(new Ssapingserver { Ipaddr = "host-a", Rndtripavg = 5, Dtimestamp = now }, new Ssapingserver { Ipaddr = "host-a", Rndtripavg = 9, Dtimestamp = now.AddMinutes(-1) },
                new Ssapingserver { Ipaddr = "host-b", Rndtripavg = 7, Dtimestamp = now });
            db.Ssadashboardircs.AddRange(new Ssadashboardirc { Dtimestamp = now, Ircdetails = "new" }, new Ssadashboardirc { Dtimestamp = now.AddMinutes(-1), Ircdetails = "old" });
        });

        var ssa = JObject.Parse(app.Get<string>("/api/GetSSAValues"));

        Assert.Equal(("new", "new"), ((string)ssa["ssadashboard"]["Errordetails"], (string)ssa["ssadashboardirc"]["Ircdetails"]));
        Assert.Equal(["SFMR", "TDR"], ssa["ssadashboardstatus"].Select(s => (string)s["Dbname"]));
        // host-a has two readings and only its newest, 5, appears; the list is sorted here so the
        // check doesn't depend on the order returned.
        Assert.Equal(["host-a 5", "host-b 7"], ssa["ssapingservers"].Select(p => $"{p["Ipaddr"]} {p["Rndtripavg"]}").Where(p => p.StartsWith("host-")).Order());
        // The keys are read in this order: maximum overall, maximum in ten minutes, minimum
        // overall, minimum in ten minutes.
        Assert.Equal(["2.1", "1.2", "-0.4", "0.8"], new[] { "maxgforce", "maxgforce10mins", "mingforce", "mingforce10mins" }.Select(k => (string)ssa[k]));
    }

    [Fact]
    public void PingJobRecordsEachEnabledAddress()
    {
        app.Db(db =>
        {
            db.Database.ExecuteSqlRaw("DELETE FROM ssadashboardiplist; DELETE FROM ssapingservers");
            // The disabled row first: the job would reach it before the enabled ones.
            db.Ssadashboardiplists.AddRange(new Ssadashboardiplist { Ipname = "off", Ipaddr = "127.0.0.3", Isenabled = 0 },
                new Ssadashboardiplist { Ipname = "loopback", Ipaddr = "127.0.0.1", Isenabled = 1 },
                // An empty label: the resolver fails it without asking a name server.
                new Ssadashboardiplist { Ipname = "nowhere", Ipaddr = "nohost..invalid", Isenabled = 1 });
        });
        var rows = new List<Ssapingserver>();
        // The table is polled every half second for up to thirty seconds until rows for two
        // distinct addresses exist.
        for (var i = 0; i < 60 && rows.Select(r => r.Ipaddr).Distinct().Count() < 2; i++, Thread.Sleep(500))
            app.Db(db => rows = db.Ssapingservers.ToList());
        // The address list is cleared so later runs of the job find nothing to ping.
        app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM ssadashboardiplist"));

        var up = rows.First(r => r.Ipaddr == "127.0.0.1");
        var down = rows.First(r => r.Ipaddr == "nohost..invalid");
        // The loopback address counts four good pings, status 1 and a round-trip average of zero
        // or more.
        Assert.Equal(("loopback", 1, 4, true), (up.Ipname, up.Ipstatus, up.Goodpings, up.Rndtripavg >= 0));
        // The unresolvable name is still recorded, with status 0, no good pings and no average.
        Assert.Equal(("nowhere", 0, 0, (int?)null), (down.Ipname, down.Ipstatus, down.Goodpings, down.Rndtripavg));
        // The disabled address is never pinged.
        Assert.DoesNotContain(rows, r => r.Ipaddr == "127.0.0.3");
    }

    /// <summary>
    /// Needs stubs/irc_stub.crt/.key, made and trusted by .ci/run.
    /// </summary>
    [Fact]
    public void SetIRCLocationPostsThePositionToTheIRCStandIn()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var received = new BlockingCollection<string>();
        using var stub = Process.Start(new ProcessStartInfo("python3", $"irc_stub.py {port} irc_stub.crt irc_stub.key")
        {
            WorkingDirectory = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs")),
            RedirectStandardOutput = true
        });
        stub.OutputDataReceived += (_, e) => { if (e.Data != null) received.Add(e.Data); };
        stub.BeginOutputReadLine();
        Assert.True(received.TryTake(out var first, 5000), "IRC stand-in did not start");

        var options = app.Services.GetRequiredService<IWritableOptions<SourcesOptions>>();
        try
        {
            LogTests.Track(app, ("F-1", 1, 1));
            app.Db(db => db.Database.ExecuteSqlRaw("DELETE FROM ssadashboardirc"));
            options.Update(o => o.IRC = new SourcesOptions.IrcSource { Server = "localhost", Port = port, User = "test", Nick = "tester", Channel = "#test" });

            using var scope = app.Services.CreateScope();
            Assert.Equal(1, scope.ServiceProvider.GetRequiredService<INOAAAircraftService>().SetIRCLocation());

            var line = "";
            var lines = new List<string>();
            while (!line.EndsWith("PRIVMSG #test :25,-80,N42RF") && received.TryTake(out line, 5000)) lines.Add(line);
            Assert.Equal("127.0.0.1 PRIVMSG #test :25,-80,N42RF", line);
            // The stand-in's notice on connect comes before its PING, whose token the PONG answers.
            Assert.Contains(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, "^127.0.0.1 PONG [0-9a-f]{8}$"));
            // One status row is logged, with status 1, the server as its source and the sent
            // message as its details.
            app.Db(db => Assert.Equal(((int?)1, "localhost", "PRIVMSG #test :25,-80,N42RF"), db.Ssadashboardircs.AsEnumerable().Select(r => (r.Istatus, r.Ircsource, r.Ircdetails)).Single()));
        }
        finally
        {
            options.Update(o => o.IRC.Server = "");
            stub.Kill(true);
        }
    }
}
