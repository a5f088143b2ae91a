using Quarevio.Core.Net;

namespace Quarevio.Customer.Endpoint.Connector.Core.Routing;

public static class ApiRouteBuilder
{
    private static readonly string[] LocalHosts = ["localhost", "127.0.0.1"];
    /// <summary>
    /// Ports apply only to local default URIs; some services share a port, such as 7073 and 7074.
    /// </summary>
    private static readonly Dictionary<ApiType, (string, int)> Routes = new()
    {
        { ApiType.Authorization, ("authorization", 7071) },
        { ApiType.Environment, ("environment", 7072) },
        { ApiType.Log, ("log", 7075) },
        { ApiType.Updater, ("updater", 7073) },
        { ApiType.OnlineDetection, ("onlineDetection", 7076) },
        { ApiType.Settings, ("settings", 7074) },
        { ApiType.Bootstrap, ("bootstrap", 7073) },
        { ApiType.Categorization, ("categorization", 7074) }
    };

    /// <summary>
    /// Builds URI for api endpoint, using different formats for manager and server. 
    /// </summary>
    /// <param name="clientId">ClientId is null for server</param>
    public static Uri Build(Uri baseApiUri, string? clientId, ApiType api)
    {
        if (!Routes.TryGetValue(api, out var route))
        {
            throw new ArgumentException($"Unknown API {api}", nameof(api));
        }

        if (LocalHosts.Any(x => x.Equals(baseApiUri.Host, StringComparison.InvariantCultureIgnoreCase)) &&
            baseApiUri.IsDefaultPort &&
            baseApiUri.PathAndQuery == "/")
        {
            // We are running in manager with default values
            return new UriBuilder(baseApiUri.Scheme, baseApiUri.Host, route.Item2, "api/").Uri;
        }

        // We are running in server
        var url = baseApiUri;

        // With a clientId the result is base/api/{clientId}/{route}/; without one it is
        // base/{route}/.
        if (!string.IsNullOrWhiteSpace(clientId))
        {
            url = url.Append("api/").Append(clientId + "/");
        }

        return url.Append(route.Item1 + "/");
    }
}
