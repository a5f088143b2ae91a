/*
 * Runs the agent connector end to end against a local management server. The COM-facing proxy
 * downloads and loads the served plugin package, registers, and sends a request with a native data
 * buffer, which triggers dispatch and reconnect callbacks. Other tests build the connector host
 * directly and check four things: a package served later replaces the loaded adapter; a package
 * whose bytes disagree with the advertised size or SHA-256 is refused; a package without an
 * adapter factory leaves the current plugin in place; and marshalling rejects an endpoint type the
 * contract lacks.
 */
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Quarevio.AgentConnectorProxy;
using Quarevio.ConnectorProxyCom;
using Quarevio.Core;
using Quarevio.Customer.Endpoint.Connector.Proxy;
using Quarevio.Customer.Endpoint.Connector.Proxy.Contract;
using Quarevio.Customer.Endpoint.Connector.Proxy.Services;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Server.Definitions;

namespace Quarevio.Tests.AgentConnector;

/// <summary>
/// The agent connector against the stand-in management server and the stand-in plugin package the
/// build makes. One class, so the plugin's unpack folder is used by one test at a time.
/// </summary>
public class AgentConnectorTests
{
    /// <summary>
    /// Bounds every blocking take and semaphore wait, so a callback or timer cycle that never comes
    /// fails the test instead of hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public void J1_AgentConnectorProxy_LoadsPlugin_RegistersSendsAndReceivesCallbacks()
    {
        using var server = new ConnectorServer();
        // Callbacks arrive from the plugin, so blocking collections let the test wait for each one
        // with a timeout and check it in order.
        var messages = new BlockingCollection<(IntPtr Context, ComMessage Message)>();
        var reconnects = new BlockingCollection<IntPtr>();
        // The context pointer is only compared: every callback must hand back the value that
        // Initialize received.
        var context = new IntPtr(42);
        var data = Encoding.UTF8.GetBytes("Quarterly report: confidential");
        // Send is told data.Length, so the reply's dataBytes and hash cover only the copied bytes
        // and not the eight spare ones. The buffer is freed in finally, after the proxy is
        // disposed.
        var buffer = Marshal.AllocHGlobal(data.Length + 8);
        Marshal.Copy(data, 0, buffer, data.Length);
        IAgentConnectorProxy proxy = new AgentConnectorProxy.AgentConnectorProxy();
        try
        {
            // Initialize takes the message callback, the reconnect callback and the context that
            // both receive. Register must follow it before any message is expected.
            proxy.Initialize(new ComConnectorConfiguration
            {
                BaseApiUri = server.Server.BaseUri.ToString(),
                ClientId = ConnectorServer.ClientId,
                ClientSecret = ConnectorServer.ClientSecret,
                PcIdentity = "pc-1",
                PcName = "PC-ONE",
                AgentOrClientVersion = "7.1.0",
                OperatingSystemVersion = OperatingSystemVersion.OsWindows11,
                OperatingSystemPlatform = OperatingSystemPlatform.OsWindows,
            }, (c, m) => messages.Add((c, m)), reconnects.Add, context);
            proxy.Register();

            Assert.True(messages.TryTake(out var registered, Wait));
            Assert.Equal((context, "Registered"), (registered.Context, registered.Message.Name));
            // The registration lists the endpoint type, PC name, client id and the version of the
            // package the server served.
            Assert.Equal("""["endpoint=Agent","pc=PC-ONE","client=agent-1","connector=1.0.0"]""", registered.Message.Contents);

            // The reply counts four elements, Scan and its three children. The Dispatch element
            // produces a Dispatch callback carrying its text, and the Reconnect element produces a
            // reconnect callback.
            var reply = proxy.Send("<Scan id=\"7\"><File>report.docx</File><Dispatch>scan queued</Dispatch><Reconnect/></Scan>", buffer, data.Length);

            Assert.Equal(("7", "ScanReply", false), (reply.Id, reply.Name, reply.IsError));
            Assert.Equal($"""["request=Scan","elements=4","dataBytes={data.Length}","dataSha256={Convert.ToHexString(SHA256.HashData(data))}","connector=1.0.0"]""",
                reply.Contents);
            Assert.True(messages.TryTake(out var dispatched, Wait));
            Assert.Equal((context, "Dispatch", """["scan queued"]"""), (dispatched.Context, dispatched.Message.Name, dispatched.Message.Contents));
            Assert.True(reconnects.TryTake(out var reconnectContext, Wait));
            Assert.Equal(context, reconnectContext);
            // Shows that the plugin came through the bootstrap package route for version 1.0.0 and
            // that the download succeeded.
            Assert.Contains(server.Server.RequestLog, x => x.StartsWith("GET /api/agent-1/bootstrap/package/1.0.0.zip 200"));
        }
        finally
        {
            proxy.Dispose();
            Marshal.FreeHGlobal(buffer);
        }
        // Registered and Dispatch were the only messages expected, and both were taken, so
        // anything left over is an unexpected callback.
        Assert.Empty(messages);
    }

    [Fact]
    public async Task J2_PluginService_SwapsInTheNewerPackageTheServerServes()
    {
        using var server = new ConnectorServer();
        var sender = new RecordingDispatchSender();
        var sleep = new SteppedSleepProvider();
        // The stepped sleep provider is added before the connector's own registration, so the
        // connector's TryAdd keeps it and the timer service's delays run under the test's control.
        using var host = server.BuildHost(server.Configuration(sender), before: x => x.AddSingleton<ISleepProvider>(sleep));
        var manager = host.Services.GetRequiredService<IPluginManager>();
        var provider = host.Services.GetRequiredService<IPluginProvider>();
        // UpdateAsync loads the package and RegisterAsync announces it, both before the host
        // starts the timer service that checks for newer packages.
        await manager.UpdateAsync(CancellationToken.None);
        await manager.RegisterAsync();
        var first = provider.Adapter;
        await host.StartAsync();

        // One full timer cycle while only 1.0.0 is served must leave the same adapter instance in
        // place.
        await sleep.StepAsync();
        Assert.Same(first, provider.Adapter);

        server.AddPackage("2.0.0");
        await sleep.StepAsync();

        // After the swap, the provider hands out the 2.0.0 adapter. With no data passed, dataBytes
        // is 0.
        var reply = await provider.Adapter.SendAsync("<Ping/>", null);
        Assert.Equal("""["request=Ping","elements=1","dataBytes=0","dataSha256=E3B0C44298FC1C149AFBF4C8996FB92427AE41E4649B934CA495991B7852B855","connector=2.0.0"]""",
            reply.SerializeContents());
        // The replaced adapter is stopped, not discarded, so calls to it still get an answer.
        Assert.Equal("""["adapter stopped"]""", (await first.SendAsync("<Ping/>", null)).SerializeContents());
        // Each loaded package registers once; the last content element carries its connector
        // version.
        Assert.Equal(["connector=1.0.0", "connector=2.0.0"], sender.Messages.Where(x => x.Name == "Registered").Select(x => (string)x.Contents.Last()));
        await manager.UnloadAsync(CancellationToken.None);
        await host.StopAsync();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task PluginManager_RefusesAPackageThatDiffersFromTheConnectorModel(bool truncate)
    {
        using var server = new ConnectorServer();
        var config = server.Configuration(new RecordingDispatchSender());
        // The handler is added after the connector's registration, on the default named
        // HttpClient, so package downloads pass through it.
        using var host = server.BuildHost(config, after: x => x.AddHttpClient(Options.DefaultName)
            .AddHttpMessageHandler(() => new TamperingHandler(truncate)));
        var manager = host.Services.GetRequiredService<IPluginManager>();

        var e = await Assert.ThrowsAsync<InvalidDataException>(() => manager.UpdateAsync(CancellationToken.None));

        // Dropping the last byte fails the size check, while flipping one byte keeps the size and
        // fails the hash check.
        Assert.Contains(truncate ? "bytes, expected" : "SHA-256", e.Message);
        // No adapter was ever loaded, so the provider has nothing to hand out and throws.
        Assert.Throws<InvalidOperationException>(() => host.Services.GetRequiredService<IPluginProvider>().Adapter);
    }

    [Fact]
    public async Task PluginManager_KeepsTheLoadedPluginWhenTheNewPackageHasNoAdapterFactory()
    {
        using var server = new ConnectorServer();
        using var host = server.BuildHost(server.Configuration(new RecordingDispatchSender()));
        var manager = host.Services.GetRequiredService<IPluginManager>();
        var provider = host.Services.GetRequiredService<IPluginProvider>();
        await manager.UpdateAsync(CancellationToken.None);
        var first = provider.Adapter;
        // Version 2.0.0 holds only the contract assembly, so it is served as the newer package but
        // has no adapter factory implementation in it.
        using (var zip = ZipFile.Open(Path.Combine(server.Server.PackageDirectory, "2.0.0.zip"), ZipArchiveMode.Create))
        {
            zip.CreateEntryFromFile(typeof(ILegacyApiAdapterFactory).Assembly.Location, "Contract.dll");
        }

        await Assert.ThrowsAsync<InvalidOperationException>(() => manager.UpdateAsync(CancellationToken.None));

        // The failed update must not replace or stop the adapter that was already loaded.
        Assert.Same(first, provider.Adapter);
        await manager.UnloadAsync(CancellationToken.None);
    }

    [Fact]
    public void Marshal_RejectsAnEndpointTypeThePluginContractLacks()
    {
        // The value 3 is cast into EndpointType to reach the out-of-range case that Marshal
        // checks.
        var config = new ConnectorProxyConfiguration((EndpointType)3, new Uri("http://127.0.0.1/"), "c", "s", "pc", null, "PC", "1.0",
            OperatingSystemVersion.OsWindows11, OperatingSystemPlatform.OsWindows, new RecordingDispatchSender());

        Assert.Throws<ArgumentOutOfRangeException>(() => config.Marshal("1.0.0"));
    }

    /// <summary>
    /// Collects every message the connector dispatches in a thread-safe queue, so tests can inspect
    /// them afterwards; Reconnect does nothing.
    /// </summary>
    private sealed class RecordingDispatchSender : IDispatchSender
    {
        public ConcurrentQueue<IMessage> Messages { get; } = new();

        public void Send(IMessage message) => Messages.Enqueue(message);

        public void Reconnect()
        {
        }
    }

    /// <summary>Each delay of the timer service lasts until the test steps it; a step returns once the next delay begins.</summary>
    private sealed class SteppedSleepProvider : ISleepProvider
    {
        private readonly SemaphoreSlim _step = new(0);
        private readonly SemaphoreSlim _delayStarted = new(0);

        public async Task DelayAsync(TimeSpan delay, CancellationToken cancellationToken = default)
        {
            // Signals first that a delay has begun, then blocks until StepAsync releases it or the
            // token is cancelled.
            _delayStarted.Release();
            await _step.WaitAsync(cancellationToken);
        }

        public async Task StepAsync()
        {
            // Waits for a delay to begin, releases it, then waits until the following delay
            // begins, which means one whole cycle has run. Re-releasing that signal lets the next
            // StepAsync treat the pending delay as already started.
            Assert.True(await _delayStarted.WaitAsync(Wait));
            _step.Release();
            Assert.True(await _delayStarted.WaitAsync(Wait));
            _delayStarted.Release();
        }
    }

    /// <summary>Alters the package on its way, as a corrupted or tampered download would arrive.</summary>
    private sealed class TamperingHandler(bool truncate) : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            var bytes = await response.Content.ReadAsByteArrayAsync(cancellationToken);
            // Truncation drops the final byte. Otherwise the byte at index Length/2 is inverted;
            // for example, byte 500 of a 1000-byte package.
            bytes = truncate ? bytes[..^1] : bytes.Select((x, i) => i == bytes.Length / 2 ? (byte)~x : x).ToArray();
            // The original status is kept, so only the integrity checks can notice the change.
            response.Content = new ByteArrayContent(bytes);
            return response;
        }
    }
}
