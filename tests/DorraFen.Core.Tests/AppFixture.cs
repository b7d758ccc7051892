/*
 * Starts the program under WebApplicationFactory on a freshly recreated PostgreSQL database and a
 * temporary content root holding a copy of appsettings.json, and shares that one program across
 * the "App" test collection. The constructor does its work before the host is built: it drops and
 * recreates the database through the postgres maintenance database, then publishes the connection
 * string as an environment variable for the host configuration to read. Get and Db then give tests
 * HTTP reads and scoped database access.
 */
using DorraFen.Core.Data;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Npgsql;

namespace DorraFen.Core.Tests;

/// <summary>
/// The program as it starts, on a new PostgreSQL database (DORRAFEN_TEST_DB, default
/// dorrafen_test) and a copy of appsettings.json in a folder of its own.
/// </summary>
public class AppFixture : WebApplicationFactory<Program>
{
    public static readonly string PgServer = Environment.GetEnvironmentVariable("DORRAFEN_TEST_PG") ?? "Host=localhost;Username=dorrafen;Password=dorrafen";
    public readonly string ContentRoot = Directory.CreateTempSubdirectory("dorrafen").FullName;

    public AppFixture()
    {
        var database = Environment.GetEnvironmentVariable("DORRAFEN_TEST_DB") ?? "dorrafen_test";
        using (var admin = new NpgsqlConnection(PgServer + ";Database=postgres"))
        {
            admin.Open();
            // WITH (FORCE) ends any sessions still open on a database left by an earlier run, so
            // the drop does not fail on them.
            new NpgsqlCommand($"DROP DATABASE IF EXISTS {database} WITH (FORCE)", admin).ExecuteNonQuery();
            new NpgsqlCommand($"CREATE DATABASE {database}", admin).ExecuteNonQuery();
        }
        // The double underscore maps to ConnectionStrings:DorraFen; it must be set before the
        // first use of Services or CreateClient builds the host.
        Environment.SetEnvironmentVariable("ConnectionStrings__DorraFen", $"{PgServer};Database={database}");
        // Climbs from the test output folder (bin/configuration/framework) to the repository root,
        // then into src.
        var src = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../src"));
        File.Copy(Path.Combine(src, "appsettings.json"), Path.Combine(ContentRoot, "appsettings.json"));
        // The temporary content root needs its own web root folder.
        Directory.CreateDirectory(Path.Combine(ContentRoot, "wwwroot"));
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseContentRoot(ContentRoot);
        // The shared program runs with BlackSwift on; Started turns it off for derived programs.
        builder.UseSetting("Sources:BlackSwift:Enabled", "true");
    }

    /// <summary>
    /// Each call opens a new client and blocks on the response.
    /// </summary>
    public T Get<T>(string route) => JsonConvert.DeserializeObject<T>(CreateClient().GetStringAsync(route).Result);

    public void Db(Action<AOContext> act)
    {
        // A fresh scope gives a context of its own; SaveChanges runs after act, so act can add
        // rows without saving, and a read-only act saves nothing.
        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<AOContext>();
        act(db);
        db.SaveChanges();
    }
}

/// <summary>
/// Every class marked [Collection("App")] shares one AppFixture, and xUnit does not run those
/// classes in parallel with each other.
/// </summary>
[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture> { }
