/*
 * Writes a connector package zip into a fresh temp folder and starts a ManagementServer on port 0,
 * so the system picks a free port, serving that folder and accepting one client id and secret. It
 * then builds a service provider with the connector's bootstrap services aimed at the server's
 * base URI. Tests resolve IBootstrapClient from that provider and use Count to see how often a
 * request appears in the server's request log. Dispose releases the provider, then the server,
 * then deletes the package folder.
 */
using System.IO.Compression;
using Microsoft.Extensions.DependencyInjection;
using Quarevio.Customer.Endpoint.Connector.Bootstrap;
using Quarevio.Customer.Endpoint.Connector.Bootstrap.Configuration;
using Quarevio.Server.Definitions;
using Quarevio.Stubs.ManagementServer;

namespace Quarevio.Tests.Connector;

/// <summary>
/// The stand-in management server on a free 127.0.0.1 port with one connector package, and the
/// connector's bootstrap services registered against it as the connector registers them.
/// </summary>
internal sealed class StandInManagementServer : IDisposable
{
    public const string ClientId = "client-1";
    public const string ClientSecret = "secret-1";
    public const string PcIdentity = "pc-1";
    public static readonly DateTimeOffset RestartTimestamp = new(2024, 1, 2, 3, 4, 5, TimeSpan.Zero);

    private readonly string _packages = Directory.CreateTempSubdirectory("connector-packages").FullName;

    /// <summary>
    /// The server always accepts ClientSecret, so passing a different clientSecret gives the
    /// bootstrap client credentials that the server refuses.
    /// </summary>
    public StandInManagementServer(bool withPackage = true, string clientSecret = ClientSecret)
    {
        if (withPackage)
        {
            using var zip = ZipFile.Open(PackagePath, ZipArchiveMode.Create);
            zip.CreateEntry("StandIn.Plugin.deps.json");
            zip.CreateEntry("StandIn.Plugin.dll");
            zip.CreateEntry("Other.dll");
        }
        Server = new ManagementServer(0, _packages, new Dictionary<string, string> { [ClientId] = ClientSecret });
        Server.Start();

        var configuration = new BootstrapConfiguration(EndpointType.Agent, Server.BaseUri, ClientId, clientSecret, PcIdentity, "installation-1",
            "PC-ONE", "7.1.0", OperatingSystemVersion.OsWindows11, OperatingSystemPlatform.OsWindows, RestartTimestamp);
        Services = new ServiceCollection().AddLogging().AddBootstrapServices(configuration).BuildServiceProvider();
    }

    public ManagementServer Server { get; }

    public ServiceProvider Services { get; }

    public string PackagePath => Path.Combine(_packages, "1.2.0.zip");

    public IBootstrapClient Client => Services.GetRequiredService<IBootstrapClient>();

    public int Count(string logEntryPart) => Server.RequestLog.Count(x => x.Contains(logEntryPart));

    public void Dispose()
    {
        Services.Dispose();
        Server.Dispose();
        Directory.Delete(_packages, true);
    }
}
