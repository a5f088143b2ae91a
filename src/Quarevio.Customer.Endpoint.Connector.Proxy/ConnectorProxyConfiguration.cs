/*
 * Extends the bootstrap configuration with three settings for the connector proxy: the dispatch
 * sender, which connector directory to use, and whether to register the plugin timer service;
 * every other argument goes straight to the base constructor.
 */
using System;
using Quarevio.Customer.Endpoint.Connector.Bootstrap.Configuration;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Connector.Proxy;

public class ConnectorProxyConfiguration : BootstrapConfiguration
{
    public IDispatchSender DispatchSender { get; set; }

    public ConnectorDirectory ConnectorDirectory { get; set; }

    /// <summary>
    /// Read by Startup.ConfigureServices; when false, PluginService is not added as a timer
    /// service.
    /// </summary>
    public bool RegisterPluginTimerService { get; set; }

    /// <summary>
    /// If the caller omits them, the directory defaults to ExecutingAssembly, timer registration is
    /// on and there is no restart timestamp.
    /// </summary>
    public ConnectorProxyConfiguration(
        EndpointType endpointType,
        Uri baseApiUri,
        string clientId,
        string clientSecret,
        string pcIdentity,
        string installationIdentity,
        string pcName,
        string agentOrClientVersion,
        OperatingSystemVersion operatingSystemVersion,
        OperatingSystemPlatform operatingSystemPlatform,
        IDispatchSender dispatchSender,
        ConnectorDirectory connectorDirectory = ConnectorDirectory.ExecutingAssembly,
        bool registerPluginTimerService = true,
        DateTimeOffset? restartTimestamp = null)
        : base(endpointType, baseApiUri, clientId, clientSecret, pcIdentity, installationIdentity, pcName, agentOrClientVersion,
            operatingSystemVersion, operatingSystemPlatform, restartTimestamp)
    {
        DispatchSender = dispatchSender;
        ConnectorDirectory = connectorDirectory;
        RegisterPluginTimerService = registerPluginTimerService;
    }
}
