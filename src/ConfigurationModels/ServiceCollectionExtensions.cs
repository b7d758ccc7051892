/*
 * Binds a settings type to one configuration section and registers a factory for a writable
 * wrapper over that section and file. The configuration root, host environment and options monitor
 * are resolved each time the wrapper is requested.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.AspNetCore.Hosting;


namespace DorraFen.Core.ConfigurationModels
{
    public static class ServiceCollectionExtensions
    {
        public static void ConfigureWritable<T>(this IServiceCollection services, IConfigurationSection section, string file = "appsettings.json") where T : class, new()
        {
            services.Configure<T>(section);
            services.AddTransient<IWritableOptions<T>>(provider =>
            {
                // The cast throws if the registered IConfiguration is not a root, and the wrapper
                // needs the root to call Reload after each write.
                var configuration = (IConfigurationRoot)provider.GetRequiredService<IConfiguration>();
                var environment = provider.GetRequiredService<IWebHostEnvironment>();
                var options = provider.GetRequiredService<IOptionsMonitor<T>>();

                return new WritableOptions<T>(environment, options, configuration, section.Key, file);
            });
        }
    }
}
