// STAND-IN for the management server that the endpoint connector talks to (010/011): the OAuth2
// token endpoint, bootstrap/connector, bootstrap/configuration and the connector plugin package
// download. Listens on 127.0.0.1 only. Every answer is computed from the request and from what the
// server was given (clients, package folder, reassigned devices); routes are those ApiRouteBuilder
// builds for a base URI with a client id: /api/{clientId}/authorization/token, /api/{clientId}/bootstrap/...
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Web;

namespace Quarevio.Stubs.ManagementServer;

public sealed class ManagementServer : IDisposable
{
    /// <summary>Error code the connector reads from a 409 token answer (identity reassigned).</summary>
    public const int IdentityReassignedErrorCode = 110;

    private static readonly string[] RequiredDeviceParameters = ["pc_name", "endpoint_type", "semver", "os_version", "os_architecture"];

    private HttpListener _listener = new();
    private readonly bool _freePort;
    private readonly Dictionary<string, string> _clients;
    private readonly ConcurrentDictionary<string, IssuedToken> _tokens = new();
    private readonly ConcurrentDictionary<string, string> _reassigned = new();
    private readonly ConcurrentDictionary<string, (long Window, int Count)> _rates = new();
    private readonly ConcurrentQueue<string> _requestLog = new();

    /// <param name="port">Port on 127.0.0.1; 0 picks a free one.</param>
    /// <param name="packageDirectory">Folder of connector packages named {version}.zip; the highest version is served.</param>
    /// <param name="clients">Registered client ids and their secrets.</param>
    public ManagementServer(int port, string packageDirectory, IDictionary<string, string> clients)
    {
        _freePort = port == 0;
        Port = _freePort ? FreePort() : port;
        PackageDirectory = packageDirectory;
        _clients = new Dictionary<string, string>(clients);
        _listener.Prefixes.Add(BaseUri.ToString());
    }

    public int Port { get; private set; }

    public Uri BaseUri => new($"http://127.0.0.1:{Port}/");

    public string PackageDirectory { get; }

    /// <summary>Lifetime of issued tokens, sent as expires_in.</summary>
    public int TokenLifetimeSeconds { get; set; } = 3600;

    /// <summary>Requests allowed per client id and second; above it the answer is 429 with Retry-After. 0 = no limit.</summary>
    public int MaxRequestsPerSecond { get; set; }

    /// <summary>The next this many requests are answered 503, as a server that is briefly down.</summary>
    public int UnavailableRequests { get; set; }

    /// <summary>"METHOD /path STATUS" of every request answered, in order.</summary>
    public IReadOnlyList<string> RequestLog => _requestLog.ToArray();

    /// <summary>The device is told at its next token request (409, error 110) that it is now newPcIdentity; its tokens stop working.</summary>
    public void ReassignDevice(string pcIdentity, string newPcIdentity)
    {
        _reassigned[pcIdentity] = newPcIdentity;
        foreach (var token in _tokens.Where(x => x.Value.Device["pc_identity"] == pcIdentity))
        {
            _tokens.TryRemove(token.Key, out _);
        }
    }

    /// <summary>Forgets every issued token, as a restart of the real server would.</summary>
    public void RevokeTokens() => _tokens.Clear();

    public void Start()
    {
        // A free port can be taken by another listener between the probe and the start: probe again.
        for (var attempt = 1; ; attempt++)
        {
            try
            {
                _listener.Start();
                break;
            }
            catch (HttpListenerException) when (_freePort && attempt < 5)
            {
                _listener.Close();
                Port = FreePort();
                _listener = new HttpListener();
                _listener.Prefixes.Add(BaseUri.ToString());
            }
        }
        _ = Task.Run(AcceptLoopAsync);
    }

    public void Dispose()
    {
        if (_listener.IsListening)
        {
            _listener.Stop();
        }
        _listener.Close();
    }

    private async Task AcceptLoopAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }
            catch (HttpListenerException)
            {
                return;
            }
            _ = Task.Run(() => HandleAsync(context));
        }
    }

    private async Task HandleAsync(HttpListenerContext context)
    {
        var request = context.Request;
        var response = context.Response;
        try
        {
            await RouteAsync(request, response);
        }
        catch (Exception e)
        {
            await WriteJsonAsync(request, response, 500, new { error = "server_error", error_description = e.Message });
        }
        response.Close();
    }

    private async Task RouteAsync(HttpListenerRequest request, HttpListenerResponse response)
    {
        // /api/{clientId}/{service}/{action}[/{file}]
        var segments = request.Url!.AbsolutePath.Trim('/').Split('/');
        if (segments.Length < 4 || segments[0] != "api")
        {
            await WriteJsonAsync(request, response, 404, new { error = "not_found" });
            return;
        }
        var clientId = segments[1];
        var route = $"{request.HttpMethod} {segments[2]}/{segments[3]}";

        if (route == "GET bootstrap/package" && segments.Length == 5)
        {
            // Anonymous like a storage link: the expiry in the URL is what limits it.
            await ServePackageAsync(request, response, segments[4]);
            return;
        }
        if (UnavailableRequests > 0)
        {
            UnavailableRequests--;
            await WriteJsonAsync(request, response, 503, new { error = "unavailable" });
            return;
        }
        if (IsThrottled(clientId, out var retryAfter))
        {
            response.AddHeader("Retry-After", retryAfter.ToString());
            await WriteJsonAsync(request, response, 429, new { error = "too_many_requests" });
            return;
        }
        if (route == "POST authorization/token")
        {
            await IssueTokenAsync(request, response, clientId);
            return;
        }
        if (route is not ("GET bootstrap/connector" or "GET bootstrap/configuration"))
        {
            await WriteJsonAsync(request, response, 404, new { error = "not_found" });
            return;
        }
        var token = Authorize(request, clientId);
        if (token == null)
        {
            response.AddHeader("WWW-Authenticate", "Bearer error=\"invalid_token\"");
            await WriteJsonAsync(request, response, 401, new { error = "invalid_token" });
            return;
        }
        if (route == "GET bootstrap/connector")
        {
            await DescribeConnectorAsync(request, response, clientId);
        }
        else
        {
            await WriteConfigurationAsync(request, response, clientId, token);
        }
    }

    private bool IsThrottled(string clientId, out int retryAfterSeconds)
    {
        retryAfterSeconds = 1;
        if (MaxRequestsPerSecond <= 0)
        {
            return false;
        }
        var window = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var rate = _rates.AddOrUpdate(clientId, (window, 1), (_, x) => x.Window == window ? (window, x.Count + 1) : (window, 1));
        return rate.Count > MaxRequestsPerSecond;
    }

    private async Task IssueTokenAsync(HttpListenerRequest request, HttpListenerResponse response, string clientId)
    {
        using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
        NameValueCollection form = HttpUtility.ParseQueryString(await reader.ReadToEndAsync());

        if (form["grant_type"] != "client_credentials")
        {
            await WriteJsonAsync(request, response, 400, new { error = "unsupported_grant_type" });
            return;
        }
        if (form["client_id"] != clientId || !_clients.TryGetValue(clientId, out var secret) || form["client_secret"] != secret)
        {
            await WriteJsonAsync(request, response, 401, new { error = "invalid_client" });
            return;
        }
        var missing = RequiredDeviceParameters.FirstOrDefault(x => string.IsNullOrEmpty(form[x]));
        if (missing != null || !(form["endpoint_type"] is "Client" or "Agent"))
        {
            await WriteJsonAsync(request, response, 400, new { error = "invalid_request", error_description = $"bad {missing ?? "endpoint_type"}" });
            return;
        }
        var pcIdentity = form["pc_identity"];
        if (pcIdentity != null && _reassigned.TryGetValue(pcIdentity, out var newPcIdentity))
        {
            await WriteJsonAsync(request, response, 409, new { Error = IdentityReassignedErrorCode, PcIdentity = newPcIdentity });
            return;
        }

        var device = form.AllKeys.Where(x => x != null && x != "client_secret" && x != "grant_type")
            .ToDictionary(x => x!, x => form[x]);
        device.TryAdd("pc_identity", null);
        var value = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        _tokens[value] = new IssuedToken(clientId, device, DateTimeOffset.UtcNow.AddSeconds(TokenLifetimeSeconds));
        await WriteJsonAsync(request, response, 200, new { access_token = value, token_type = "Bearer", expires_in = TokenLifetimeSeconds });
    }

    private IssuedToken? Authorize(HttpListenerRequest request, string clientId)
    {
        var header = request.Headers["Authorization"];
        if (header == null || !header.StartsWith("Bearer ", StringComparison.Ordinal)
            || !_tokens.TryGetValue(header["Bearer ".Length..], out var token))
        {
            return null;
        }
        return token.ClientId == clientId && token.Expires > DateTimeOffset.UtcNow ? token : null;
    }

    private async Task DescribeConnectorAsync(HttpListenerRequest request, HttpListenerResponse response, string clientId)
    {
        if (string.IsNullOrEmpty(request.QueryString["netVersion"]))
        {
            await WriteJsonAsync(request, response, 400, new { error = "netVersion missing" });
            return;
        }
        var package = Directory.Exists(PackageDirectory)
            ? Directory.GetFiles(PackageDirectory, "*.zip")
                .Select(x => (Path: x, Version: Version.TryParse(Path.GetFileNameWithoutExtension(x), out var v) ? v : null))
                .Where(x => x.Version != null).OrderByDescending(x => x.Version).FirstOrDefault()
            : default;
        if (package.Path == null)
        {
            await WriteJsonAsync(request, response, 404, new { error = "no connector package" });
            return;
        }

        var bytes = await File.ReadAllBytesAsync(package.Path);
        var expires = DateTimeOffset.UtcNow.AddSeconds(TokenLifetimeSeconds);
        var fileUrl = $"package/{Path.GetFileName(package.Path)}?expires={expires.ToUnixTimeSeconds()}";
        // A client asking for absolute URIs gets the full link, otherwise one relative to bootstrap/.
        if (request.Headers["x-contains-absolute-uri"] == "true")
        {
            fileUrl = new Uri(BaseUri, $"api/{clientId}/bootstrap/{fileUrl}").ToString();
        }
        await WriteJsonAsync(request, response, 200, new
        {
            EntryDll = EntryDllOf(bytes),
            Version = package.Version!.ToString(),
            Expires = expires,
            FileUrl = fileUrl,
            Sha256Hash = Convert.ToHexString(SHA256.HashData(bytes)),
            SizeInBytes = bytes.LongLength,
        });
    }

    /// <summary>The assembly whose .deps.json the package holds (the built plugin project), else its only DLL.</summary>
    private static string? EntryDllOf(byte[] package)
    {
        using var zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read);
        var names = zip.Entries.Select(x => x.FullName).ToList();
        var deps = names.Where(x => x.EndsWith(".deps.json", StringComparison.OrdinalIgnoreCase)).ToList();
        if (deps.Count == 1)
        {
            return deps[0][..^".deps.json".Length] + ".dll";
        }
        var dlls = names.Where(x => x.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)).ToList();
        return dlls.Count == 1 ? dlls[0] : null;
    }

    private async Task ServePackageAsync(HttpListenerRequest request, HttpListenerResponse response, string file)
    {
        var path = Path.Combine(PackageDirectory, Path.GetFileName(file));
        if (!long.TryParse(request.QueryString["expires"], out var expires)
            || DateTimeOffset.FromUnixTimeSeconds(expires) < DateTimeOffset.UtcNow)
        {
            await WriteJsonAsync(request, response, 403, new { error = "link expired" });
            return;
        }
        if (!File.Exists(path))
        {
            await WriteJsonAsync(request, response, 404, new { error = "not_found" });
            return;
        }
        var bytes = await File.ReadAllBytesAsync(path);
        SetStatus(request, response, 200);
        response.ContentType = "application/zip";
        response.ContentLength64 = bytes.LongLength;
        await response.OutputStream.WriteAsync(bytes);
    }

    private async Task WriteConfigurationAsync(HttpListenerRequest request, HttpListenerResponse response, string clientId, IssuedToken token)
    {
        var body = JsonSerializer.Serialize(new
        {
            ClientId = clientId,
            Device = token.Device,
        });
        var eTag = $"\"{Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(body)))[..16]}\"";
        response.AddHeader("ETag", eTag);
        if (request.Headers["If-None-Match"] == eTag)
        {
            SetStatus(request, response, 304);
            return;
        }
        await WriteAsync(request, response, 200, body);
    }

    private Task WriteJsonAsync(HttpListenerRequest request, HttpListenerResponse response, int status, object body)
        => WriteAsync(request, response, status, JsonSerializer.Serialize(body));

    /// <summary>Gzips the body for a client that accepts gzip.</summary>
    private async Task WriteAsync(HttpListenerRequest request, HttpListenerResponse response, int status, string body)
    {
        var bytes = Encoding.UTF8.GetBytes(body);
        if (request.Headers["Accept-Encoding"]?.Contains("gzip") == true)
        {
            using var compressed = new MemoryStream();
            using (var gzip = new GZipStream(compressed, CompressionLevel.Fastest, leaveOpen: true))
            {
                gzip.Write(bytes);
            }
            bytes = compressed.ToArray();
            response.AddHeader("Content-Encoding", "gzip");
        }
        SetStatus(request, response, status);
        response.ContentType = "application/json; charset=utf-8";
        response.ContentLength64 = bytes.LongLength;
        await response.OutputStream.WriteAsync(bytes);
    }

    /// <summary>Logged before the answer is sent, so the log is complete once the client has it.</summary>
    private void SetStatus(HttpListenerRequest request, HttpListenerResponse response, int status)
    {
        response.StatusCode = status;
        _requestLog.Enqueue($"{request.HttpMethod} {request.Url!.AbsolutePath} {status}");
    }

    private static int FreePort()
    {
        using var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        return ((IPEndPoint)probe.LocalEndpoint).Port;
    }

    private sealed record IssuedToken(string ClientId, Dictionary<string, string?> Device, DateTimeOffset Expires);
}
