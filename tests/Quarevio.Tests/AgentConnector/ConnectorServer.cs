using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Quarevio.Customer.Endpoint.Connector.Proxy;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Server.Definitions;
using Quarevio.Stubs.ManagementServer;
using Startup = Quarevio.Customer.Endpoint.Connector.Proxy.Startup.Startup;

namespace Quarevio.Tests.AgentConnector;

/// <summary>
/// The stand-in management server on a free 127.0.0.1 port serving the stand-in plugin package
/// the build made (as 1.0.0.zip), and the connector host built the way ComConnectorProxy builds it.
/// </summary>
internal sealed class ConnectorServer : IDisposable
{
    public const string ClientId = "agent-1";
    public const string ClientSecret = "secret-1";

    private static readonly string BuiltPackage = Path.Combine(AppContext.BaseDirectory, "ConnectorPackages", "1.0.0.zip");

    private readonly string _packages = Directory.CreateTempSubdirectory("agent-connector-packages").FullName;

    public ConnectorServer()
    {
        AddPackage("1.0.0");
        Server = new ManagementServer(0, _packages, new Dictionary<string, string> { [ClientId] = ClientSecret });
        Server.Start();
    }

    public ManagementServer Server { get; }

    /// <summary>Serves the built plugin package under another version; the highest is served.</summary>
    public void AddPackage(string version) => File.Copy(BuiltPackage, Path.Combine(_packages, version + ".zip"));

    public ConnectorProxyConfiguration Configuration(IDispatchSender dispatchSender) =>
        new(EndpointType.Agent, Server.BaseUri, ClientId, ClientSecret, "pc-1", "installation-1", "PC-ONE", "7.1.0",
            OperatingSystemVersion.OsWindows11, OperatingSystemPlatform.OsWindows, dispatchSender, ConnectorDirectory.TemporaryDirectory);

    /// <summary>The connector's own registration; <paramref name="before"/> runs first, so what it adds with TryAdd wins.</summary>
    public IHost BuildHost(ConnectorProxyConfiguration config, Action<IServiceCollection> before = null, Action<IServiceCollection> after = null) =>
        new HostBuilder()
            .ConfigureLogging(Startup.ConfigureLogging)
            .ConfigureServices(services =>
            {
                before?.Invoke(services);
                Startup.ConfigureServices(services, config, config.DispatchSender);
                after?.Invoke(services);
            })
            .Build();

    public void Dispose()
    {
        Server.Dispose();
        Directory.Delete(_packages, true);
    }
}
