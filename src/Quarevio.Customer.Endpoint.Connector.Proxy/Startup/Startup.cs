/*
 * Registers the connector proxy's services and sets up logging for the host. ConfigureServices
 * adds the bootstrap services, the configuration and the dispatch sender, plugin loading and
 * downloading, one shared PluginManager and, if enabled, the PluginService timer. ConfigureLogging
 * makes sure a global Quarevio logger exists before it adds the Quarevio provider to the builder.
 */
using System;
using McMaster.NETCore.Plugins;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Quarevio.Core.Timer;
using Quarevio.Customer.Endpoint.Connector.Bootstrap;
using Quarevio.Customer.Endpoint.Connector.Proxy.Plugins;
using Quarevio.Customer.Endpoint.Connector.Proxy.Services;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Logging;
using Quarevio.Logging.MicrosoftLogging;
using Logger = Quarevio.Logging.Logger;
using LogLevel = Quarevio.Definitions.Logging.LogLevel;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Startup
{
    static class Startup
    {
        public static void ConfigureServices(
            IServiceCollection services,
            ConnectorProxyConfiguration config,
            IDispatchSender dispatchSender)
        {
            services.AddBootstrapServices(config);
            services.AddSingleton(config);
            services.AddSingleton(dispatchSender);
            services.AddScoped<IBootstrapClientFactory, BootstrapClientFactory>();

            services.AddScoped<IPluginLoaderFactory, PluginLoaderAdapterFactory>();
            services.AddHttpClient();
            services.AddScoped<IPluginDownloader, PluginDownloader>();
            services.AddSingleton<PluginManager>();
            // Both interfaces resolve to the single PluginManager instance registered above, so
            // they share its state.
            services.AddSingleton<IPluginManager>(x => x.GetRequiredService<PluginManager>());
            services.AddSingleton<IPluginProvider>(x => x.GetRequiredService<PluginManager>());
            // Controlled by ConnectorProxyConfiguration.RegisterPluginTimerService, which defaults
            // to true.
            if (config.RegisterPluginTimerService)
            {
                services.AddTimerService<PluginService>();
            }
            // On shutdown the host waits up to 15 seconds for hosted services to stop.
            services.Configure<HostOptions>(opts => opts.ShutdownTimeout = TimeSpan.FromSeconds(15));
        }

        public static void ConfigureLogging(ILoggingBuilder builder)
        {
            try
            {
                // A debug logger is created only when no global logger exists yet; an existing
                // logger is kept and only has CheckLevel called on it.
                if (Logger.Instance == null)
                {
                    var debugLogger = new Core.Logger.STSaasDebugLogger(Quarevio.Definitions.Logging.DebugModule.EndpointConnector);
                    debugLogger.CheckLevel(LogLevel.SysTrace);
                    Logger.Instance = debugLogger;
                }
                else
                {
                    Logger.Instance.CheckLevel(LogLevel.SysTrace);
                }
                builder.AddQuarevio();
            }
            catch
            {
            }
            // This call is outside the try, so it runs even if the setup above threw; the
            // predicate returns true for every category and level.
            builder.AddFilter<MicrosoftLoggerProvider>((x) => true);
        }
    }
}
