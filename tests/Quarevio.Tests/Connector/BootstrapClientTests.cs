/*
 * Tests the bootstrap client and its HTTP helpers against a local management server built fresh
 * for each test. The tests cover connector metadata and configuration fetched through one cached
 * OAuth2 token, device parameters echoed back, and device reassignment surfacing as an exception.
 * They also cover bad credentials, token renewal after revocation, retries on 429 and 503,
 * optional handling of 404, ETag caching, and route building. Most assertions read the server's
 * request log, whose entries give method, path and status, to prove which calls were made and in
 * which order.
 */
using System.Net;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;
using Quarevio.Customer.Endpoint.Connector.Core.Routing;
using Quarevio.Customer.Endpoint.Connector.Core.Utility;
using Quarevio.Customer.Endpoint.Core.Models.Bootstrap;
using Quarevio.Server.Definitions;

namespace Quarevio.Tests.Connector;

/// <summary>J3: bootstrap client with OAuth2 token against the stand-in management server.</summary>
public class BootstrapClientTests
{
    [Fact]
    public async Task Connector_and_configuration_come_through_one_cached_token_with_the_device_parameters()
    {
        using var server = new StandInManagementServer();

        var connector = await server.Client.GetConnectorAsync(CancellationToken.None);
        var configuration = await server.Client.GetConfigurationAsync(CancellationToken.None);

        var package = await File.ReadAllBytesAsync(server.PackagePath);
        Assert.Equal("1.2.0", connector.Version);
        Assert.Equal("StandIn.Plugin.dll", connector.EntryDll);
        // Size and upper-case hex SHA-256 must match the package file byte for byte, since a
        // download is checked against them.
        Assert.Equal(package.LongLength, connector.SizeInBytes);
        Assert.Equal(Convert.ToHexString(SHA256.HashData(package)), connector.Sha256Hash);
        // The connector request asks for absolute URIs, so the link can be downloaded as is.
        Assert.StartsWith(new Uri(server.Server.BaseUri, "api/client-1/bootstrap/package/1.2.0.zip?").ToString(), connector.FileUrl);
        using (var http = new HttpClient())
        {
            // A plain HttpClient with no token fetches the link unchanged and gets the identical
            // bytes.
            Assert.Equal(package, await http.GetByteArrayAsync(connector.FileUrl));
        }

        // The server echoes what it was told in the token request (and answered gzipped).
        var device = JsonDocument.Parse(configuration).RootElement.GetProperty("Device");
        Assert.Equal("pc-1", device.GetProperty("pc_identity").GetString());
        Assert.Equal("installation-1", device.GetProperty("installation_identity").GetString());
        Assert.Equal("PC-ONE", device.GetProperty("pc_name").GetString());
        Assert.Equal("Agent", device.GetProperty("endpoint_type").GetString());
        Assert.Equal("7.1.0", device.GetProperty("semver").GetString());
        Assert.Equal("OsWindows11", device.GetProperty("os_version").GetString());
        Assert.Equal(OperatingSystemPlatform.OsWindows, Enum.Parse<OperatingSystemPlatform>(device.GetProperty("os_architecture").GetString()!));
        Assert.Equal("2024-01-02T03:04:05.0000000+00:00", device.GetProperty("restart_timestamp").GetString());
        // Only the values sent with the token request come back; no connector version is reported.
        Assert.False(device.TryGetProperty("connector_version", out _));
        // Count matches log entries by substring: both calls shared a single successful token
        // request.
        Assert.Equal(1, server.Count("authorization/token 200"));
    }

    [Fact]
    public async Task Reassigned_device_gets_the_new_identity_as_exception()
    {
        using var server = new StandInManagementServer();
        // The server now reports that pc-1 has become pc-2.
        server.Server.ReassignDevice("pc-1", "pc-2");

        var e = await Assert.ThrowsAsync<IdentityReassignedException>(() => server.Client.GetConnectorAsync(CancellationToken.None));

        Assert.Equal("pc-2", e.PcIdentity);
        // The reassignment is detected at token time, so the connector request is never sent.
        Assert.Equal(0, server.Count("bootstrap/connector"));
    }

    [Fact]
    public async Task Bad_secret_fails_authentication()
    {
        using var server = new StandInManagementServer(clientSecret: "wrong");

        await Assert.ThrowsAsync<AuthenticationException>(() => server.Client.GetConfigurationAsync(CancellationToken.None));

        // A 401 on the token request is not retried; the log holds exactly one entry.
        Assert.Equal(["POST /api/client-1/authorization/token 401"], server.Server.RequestLog);
    }

    [Fact]
    public async Task Rejected_token_is_renewed_and_the_request_sent_once_more()
    {
        using var server = new StandInManagementServer();
        var first = await server.Client.GetConfigurationAsync(CancellationToken.None);
        // Revoking makes the cached token fail on its next use.
        server.Server.RevokeTokens();

        var second = await server.Client.GetConfigurationAsync(CancellationToken.None);

        Assert.Equal(first, second);
        Assert.Equal(2, server.Count("authorization/token 200"));
        // A 401 on a data request gets a new token and exactly one resend of that request.
        Assert.Equal(["GET /api/client-1/bootstrap/configuration 401", "POST /api/client-1/authorization/token 200", "GET /api/client-1/bootstrap/configuration 200"],
            server.Server.RequestLog.TakeLast(3));
    }

    [Fact]
    public async Task Too_many_requests_wait_for_retry_after_and_succeed()
    {
        using var server = new StandInManagementServer();
        // The token, configuration and connector requests cannot all fit within this limit, so at
        // least one is answered 429.
        server.Server.MaxRequestsPerSecond = 1;

        // Token, configuration and connector: three requests cannot all fit one per second.
        await server.Client.GetConfigurationAsync(CancellationToken.None);
        var connector = await server.Client.GetConnectorAsync(CancellationToken.None);

        Assert.Equal("1.2.0", connector.Version);
        // The call still succeeds, so the client waited and retried after the 429.
        Assert.True(server.Count(" 429") >= 1);
    }

    [Fact]
    public async Task Transient_server_error_is_retried()
    {
        using var server = new StandInManagementServer();
        // Only the very first request, which is the token request, gets a 503.
        server.Server.UnavailableRequests = 1;

        await server.Client.GetConfigurationAsync(CancellationToken.None);

        Assert.Equal(["POST /api/client-1/authorization/token 503", "POST /api/client-1/authorization/token 200"], server.Server.RequestLog.Take(2));
    }

    [Fact]
    public async Task Missing_package_is_null_when_asked_for_and_an_error_otherwise()
    {
        using var server = new StandInManagementServer(withPackage: false);
        var tokenRetriever = server.Services.GetRequiredService<ITokenRetriever>();
        using var http = new HttpClient { BaseAddress = ApiRouteBuilder.Build(server.Server.BaseUri, StandInManagementServer.ClientId, ApiType.Bootstrap) };

        // With treatNotFoundAsNull the 404 becomes a null model; GetConnectorAsync does not pass
        // it and throws with the status.
        var model = await http.SendAsync<ConnectorModel>(HttpMethod.Get, new Uri("connector?netVersion=Net8_0", UriKind.Relative), tokenRetriever,
            CancellationToken.None, treatNotFoundAsNull: true);
        var e = await Assert.ThrowsAsync<HttpRequestException>(() => server.Client.GetConnectorAsync(CancellationToken.None));

        Assert.Null(model);
        Assert.Equal(HttpStatusCode.NotFound, e.StatusCode);
    }

    [Fact]
    public async Task Unchanged_answer_comes_from_the_etag_cache()
    {
        using var server = new StandInManagementServer();
        var tokenRetriever = server.Services.GetRequiredService<ITokenRetriever>();
        using var http = new HttpClient { BaseAddress = ApiRouteBuilder.Build(server.Server.BaseUri, StandInManagementServer.ClientId, ApiType.Bootstrap) };
        using var cache = new MemoryCache(new MemoryCacheOptions());
        var uri = new Uri("configuration", UriKind.Relative);

        // Both calls share one cache and one key, so the second is sent conditionally; the server
        // answers 304 and the cached body is returned.
        var first = await http.SendAsync<JObject>(HttpMethod.Get, uri, tokenRetriever, CancellationToken.None,
            cacheSettings: new HttpClientCacheSettings(cache, "configuration"));
        var second = await http.SendAsync<JObject>(HttpMethod.Get, uri, tokenRetriever, CancellationToken.None,
            cacheSettings: new HttpClientCacheSettings(cache, "configuration"));

        Assert.Equal("client-1", (string)second!["ClientId"]!);
        Assert.Equal(first!.ToString(), second.ToString());
        Assert.Equal(1, server.Count("bootstrap/configuration 304"));
    }

    [Theory]
    [InlineData("http://localhost/", "client-1", ApiType.Bootstrap, "http://localhost:7073/api/")]
    [InlineData("http://127.0.0.1/", null, ApiType.Authorization, "http://127.0.0.1:7071/api/")]
    [InlineData("http://localhost:5000/", "client-1", ApiType.Bootstrap, "http://localhost:5000/api/client-1/bootstrap/")]
    [InlineData("https://manager.test/base/", "client-1", ApiType.Settings, "https://manager.test/base/api/client-1/settings/")]
    [InlineData("https://manager.test/", " ", ApiType.Log, "https://manager.test/log/")]
    public void Routes_are_built_for_manager_and_server(string baseUri, string? clientId, ApiType api, string expected)
    {
        Assert.Equal(expected, ApiRouteBuilder.Build(new Uri(baseUri), clientId, api).ToString());
    }

    [Fact]
    public void Unknown_route_is_refused()
    {
        // 99 is not a defined ApiType, so Build refuses it.
        Assert.Throws<ArgumentException>(() => ApiRouteBuilder.Build(new Uri("https://manager.test/"), "c", (ApiType)99));
    }
}
