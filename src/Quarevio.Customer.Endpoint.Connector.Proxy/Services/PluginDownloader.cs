using System.Net.Http;
using Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Services;

/// <summary>
/// Downloads the package from the connector's FileUrl (an absolute link, as the bootstrap client
/// asks for) into a temporary file deleted when the stream is closed.
/// </summary>
public class PluginDownloader : IPluginDownloader
{
    private readonly IHttpClientFactory _httpClientFactory;

    public PluginDownloader(IHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory;
    }

    public async Task<Stream> DownloadAsync(ConnectorModel connector, CancellationToken cancellationToken)
    {
        using var httpClient = _httpClientFactory.CreateClient();
        using var response = await httpClient.GetAsync(connector.FileUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();

        var file = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None, 81920, FileOptions.DeleteOnClose);
        await response.Content.CopyToAsync(file, cancellationToken);
        file.Position = 0;
        return file;
    }
}
