using Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Services;

/// <summary>
/// Downloads the connector package a ConnectorModel links to.
/// </summary>
public interface IPluginDownloader
{
    /// <summary>
    /// Returns the package as a seekable stream positioned at its start.
    /// </summary>
    Task<Stream> DownloadAsync(ConnectorModel connector, CancellationToken cancellationToken);
}
