/*
 * Builds and runs the web host: logging, the PostgreSQL context, AutoMapper, options and the data
 * services, then migrates the database before any background work starts. It then starts UDP
 * listeners that store IWG and Black Swift lines as they arrive, plus timed jobs that poll other
 * sources, run hourly maintenance, ping enabled addresses and call SetIRCLocation. The optional
 * sources are switched by the Sources settings, read once at startup, so changing them takes a
 * restart. Each listener or job resolves its services from a fresh scope, so scoped services such
 * as the context are never shared between runs.
 */
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using DorraFen.Core.Extensions;
using DorraFen.Core.Services;
using DorraFen.Core.Services.Interfaces;
using DorraFen.Core.Services.Interfaces.UAS;
using DorraFen.Core.Services.UAS;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Options;
using Serilog;

// EF Core messages below Warning are dropped, keeping its Information-level command logs off the
// console.
Log.Logger = new LoggerConfiguration().MinimumLevel.Override("Microsoft.EntityFrameworkCore", Serilog.Events.LogEventLevel.Warning).WriteTo.Console().CreateLogger();

// Static files come from wwwroot under the content root (the working directory), which must exist
// when the builder is made for files written there later (the Windborne cache) to be served.
Directory.CreateDirectory("wwwroot");
var builder = WebApplication.CreateBuilder(args);
// UseSerilog sends the host's logging through the static Log.Logger, which is why that logger is
// configured first.
builder.Host.UseSerilog();

// The given model snapshot and the entity classes differ in small ways (nullability, identity
// kinds), so the pending-changes check would stop Migrate(); the migrations build the schema.
builder.Services.AddDbContext<AOContext>(options => options.UseNpgsql(builder.Configuration.GetConnectionString("DorraFen"))
    .ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning)));
// Scans this assembly for Profile classes, picking up the mapping profiles.
builder.Services.AddAutoMapper(cfg => { }, typeof(Program).Assembly);
builder.Services.AddMemoryCache();
builder.Services.AddHttpClient();
builder.Services.Configure<AzureOptions>(builder.Configuration.GetSection(AzureOptions.SECTION_NAME));
builder.Services.Configure<OSMOptions>(builder.Configuration.GetSection(OSMOptions.SECTION_NAME));
builder.Services.ConfigureWritable<SourcesOptions>(builder.Configuration.GetSection(SourcesOptions.SECTION_NAME));

builder.Services.AddScoped<IReferenceDataService, ReferenceDataService>();
builder.Services.AddScoped<IAirForceService, AirForceAirService>();
builder.Services.AddScoped<INOAAAircraftService, DALMELIAAircraftService_NPAD>();
builder.Services.AddScoped<IWindborneService, WindborneService>();
builder.Services.AddScoped<IBlackSwiftService, BlackSwiftService>();
builder.Services.AddScoped<IBlackSwift2Service, BlackSwift2Service>();
builder.Services.AddScoped<IBarronAssociatesRetrivalService, BarronAssociatesRetrivalService>();
// Only the exact URL value SIMULATION selects the simulated service; any other value, a missing
// key included, selects the real one.
if (builder.Configuration["Sources:AreaI:URL"] == "SIMULATION")
    builder.Services.AddScoped<IAreaIRetrivalService, AreaIRetrivalService_SIMULATION>();
else
    builder.Services.AddScoped<IAreaIRetrivalService, AreaIRetrivalService>();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    // Migrate runs before any listener or job exists, so background work never sees an older
    // schema; if a migration fails it throws here and the app doesn't start.
    scope.ServiceProvider.GetRequiredService<AOContext>().Database.Migrate();
    Log.Information(scope.ServiceProvider.GetRequiredService<INOAAAircraftService>().GetDatabaseMigrationInfo());
}

// Background work.
var sources = app.Services.GetRequiredService<IOptions<SourcesOptions>>().Value;
// The primary IWG listener always starts; a line beginning IWG1_NAMES, is handed to SetIWGConfig
// and never parsed as data, while other lines are parsed with GetIWGCommonNames.
app.ListenUdp("IWG", sources.Primary.IWG_PORT, async (services, line) =>
{
    var aircraft = services.GetRequiredService<INOAAAircraftService>();
    if (line.StartsWith("IWG1_NAMES,"))
    {
        Log.Information("IWG header: " + aircraft.SetIWGConfig(line));
        return;
    }
    var data = AircraftDataDTO.GenFromIWG1Message(line, aircraft.GetIWGCommonNames());
    if (data.TailNumber == null)
    {
        // Only the first 80 characters are logged; Math.Min keeps the range from throwing on
        // shorter lines, so a 30-character line logs all 30.
        Log.Warning("IWG line not stored: " + line[..Math.Min(80, line.Length)]);
        return;
    }
    await aircraft.UpdateDalmeliaAircraftDataAsync(data);
    // The store is awaited first, so if it throws, both of these calls are skipped and ListenUdp
    // logs the error.
    aircraft.SetIwgTailNumberFromAampsDataJob(data.TailNumber);
    aircraft.SetIwgFlightIDFromAampsDataJob(data.flightid);
});
// Both Black Swift listeners start only when enabled and parse with GetIWGBSNames instead of the
// common names.
if (sources.BlackSwift.Enabled)
    app.ListenUdp("BlackSwift", sources.BlackSwift.IWG_PORT, (services, line) => services.GetRequiredService<IBlackSwiftService>()
        .AddRecord(UASDataDTO.FromIWGDTO(new IWGDTO(line, services.GetRequiredService<INOAAAircraftService>().GetIWGBSNames()))));
if (sources.BlackSwift2.Enabled)
    app.ListenUdp("BlackSwift2", sources.BlackSwift2.IWG_PORT, (services, line) => services.GetRequiredService<IBlackSwift2Service>()
        .AddRecord(UASDataDTO.FromIWGDTO(new IWGDTO(line, services.GetRequiredService<INOAAAircraftService>().GetIWGBSNames()))));
// RunEvery runs each job once at startup and then waits the interval after each run ends, so runs
// never overlap.
app.RunEvery("Hourly maintenance", TimeSpan.FromHours(1), (services, stop) => services.GetRequiredService<INOAAAircraftService>().DeleteAircraftDataAsync());
app.RunEvery("Air Force HDOBs", TimeSpan.FromMinutes(1), (services, stop) => services.GetRequiredService<IAirForceService>().UpdateAirForceHDObsAsync(stop));
app.RunEvery("Other fleet aircraft", TimeSpan.FromSeconds(10), (services, stop) => services.GetRequiredService<INOAAAircraftService>().UpdateExternalDalmeliaAircraftDataAsync(stop));
if (sources.AreaI.Enabled)
    app.RunEvery("AreaI", TimeSpan.FromSeconds(5), (services, stop) => services.GetRequiredService<IAreaIRetrivalService>().GetCurrentUasDataAsync(stop));
if (sources.Barron.Enabled)
    app.RunEvery("Barron", TimeSpan.FromSeconds(5), (services, stop) => services.GetRequiredService<IBarronAssociatesRetrivalService>().GetCurrentUasDataAsync(stop));
app.RunEvery("Windborne", TimeSpan.FromMinutes(1), (services, stop) => services.GetRequiredService<IWindborneService>().CallWindborneApiAsync());
// The enabled addresses are re-read from the database on every run and pinged one after another,
// each with 4 passed in, so list edits apply on the next run.
app.RunEvery("Ping", TimeSpan.FromSeconds(10), async (services, stop) =>
{
    var service = services.GetRequiredService<INOAAAircraftService>();
    foreach (var ip in await services.GetRequiredService<AOContext>().Ssadashboardiplists.Where(i => i.Isenabled == 1).ToListAsync(stop))
        await service.PingTimeAverage(ip.Ipaddr, 4);
});
// The IRC job starts only when Sources:IRC:Server is set; the value SetIRCLocation returns is
// wrapped in a completed Task for RunEvery.
if (!string.IsNullOrEmpty(sources.IRC.Server))
    app.RunEvery("IRC", TimeSpan.FromMinutes(1), (services, stop) => Task.FromResult(services.GetRequiredService<INOAAAircraftService>().SetIRCLocation()));

app.UseStaticFiles();
app.MapAPIs();
// Run blocks until shutdown; ApplicationStopping then cancels the listeners and jobs started
// above.
app.Run();

public partial class Program { }
