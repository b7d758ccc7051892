using System.Net.Sockets;
using System.Text;
using Serilog;

namespace DorraFen.Core.Extensions;

/// <summary>
/// The background work the program starts: jobs on a timer and UDP listeners. Each run gets a
/// service scope of its own; a failure is logged and the work goes on.
/// </summary>
public static class BackgroundWorkExtensions
{
    public static void RunEvery(this WebApplication app, string name, TimeSpan interval, Func<IServiceProvider, CancellationToken, Task> job)
    {
        var stop = app.Lifetime.ApplicationStopping;
        _ = Task.Run(async () =>
        {
            while (!stop.IsCancellationRequested)
            {
                try
                {
                    using var scope = app.Services.CreateScope();
                    await job(scope.ServiceProvider, stop);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Background job {0} failed", name);
                }
                try { await Task.Delay(interval, stop); } catch (OperationCanceledException) { }
            }
        });
    }

    /// <summary>
    /// Hands each datagram received on the port, as text, to the job.
    /// </summary>
    public static void ListenUdp(this WebApplication app, string name, int port, Func<IServiceProvider, string, Task> job)
    {
        var stop = app.Lifetime.ApplicationStopping;
        var udp = new UdpClient(port);
        stop.Register(udp.Dispose);
        Log.Information("{0} listening for UDP on port {1}", name, port);
        _ = Task.Run(async () =>
        {
            while (!stop.IsCancellationRequested)
            {
                try
                {
                    var datagram = await udp.ReceiveAsync(stop);
                    using var scope = app.Services.CreateScope();
                    await job(scope.ServiceProvider, Encoding.ASCII.GetString(datagram.Buffer).Trim());
                }
                catch (OperationCanceledException) { }
                catch (Exception ex)
                {
                    Log.Error(ex, "{0} failed on a datagram", name);
                }
            }
        });
    }
}
