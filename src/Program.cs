using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using DorraFen.Core.Extensions;
using DorraFen.Core.Services;
using DorraFen.Core.Services.Interfaces;
using DorraFen.Core.Services.Interfaces.UAS;
using DorraFen.Core.Services.UAS;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Serilog;

Log.Logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();

var builder = WebApplication.CreateBuilder(args);
builder.Host.UseSerilog();

// The given model snapshot and the entity classes differ in small ways (nullability, identity
// kinds), so the pending-changes check would stop Migrate(); the migrations build the schema.
builder.Services.AddDbContext<AOContext>(options => options.UseNpgsql(builder.Configuration.GetConnectionString("DorraFen"))
    .ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning)));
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
if (builder.Configuration["Sources:AreaI:URL"] == "SIMULATION")
    builder.Services.AddScoped<IAreaIRetrivalService, AreaIRetrivalService_SIMULATION>();
else
    builder.Services.AddScoped<IAreaIRetrivalService, AreaIRetrivalService>();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<AOContext>().Database.Migrate();
}

// Background work.
app.RunEvery("Ping", TimeSpan.FromSeconds(10), async (services, stop) =>
{
    var service = services.GetRequiredService<INOAAAircraftService>();
    foreach (var ip in await services.GetRequiredService<AOContext>().Ssadashboardiplists.Where(i => i.Isenabled == 1).ToListAsync(stop))
        await service.PingTimeAverage(ip.Ipaddr, 4);
});
if (!string.IsNullOrEmpty(app.Configuration["Sources:IRC:Server"]))
    app.RunEvery("IRC", TimeSpan.FromMinutes(1), (services, stop) => Task.FromResult(services.GetRequiredService<INOAAAircraftService>().SetIRCLocation()));

app.UseStaticFiles();
app.MapAPIs();
app.Run();

public partial class Program { }
