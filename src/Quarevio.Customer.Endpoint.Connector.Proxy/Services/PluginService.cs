using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Quarevio.Core;
using Quarevio.Core.Timer;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Services;

/// <summary>
/// Asks the server for the connector on a fixed rate and lets the plugin manager swap in the
/// version it names. The first check waits one rate, since Initialize loads the plugin itself.
/// </summary>
public class PluginService : TimerService
{
    private static readonly TimeSpan Rate = TimeSpan.FromMinutes(30);

    public PluginService(ISleepProvider sleepProvider, IServiceProvider services, ILogger<TimerService> logger)
        : base(Rate, sleepProvider, services, logger, Rate)
    {
    }

    protected override Task ExecuteAsync(IServiceProvider provider, int executionCount, CancellationToken cancellationToken)
    {
        return provider.GetRequiredService<IPluginManager>().UpdateAsync(cancellationToken);
    }
}
