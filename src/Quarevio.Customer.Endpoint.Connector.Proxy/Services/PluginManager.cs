/*
 * UpdateAsync, RegisterAsync and UnloadAsync all take one semaphore, so a timer update, a
 * registration and an unload never overlap, and each of them sees a settled _plugin. UpdateAsync
 * has to run before RegisterAsync, because Adapter throws while no plugin is loaded. Once a
 * registration has succeeded, _registered makes every later replacement register its new adapter
 * before it is swapped in.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Quarevio.Customer.Endpoint.Connector.Bootstrap;
using Quarevio.Customer.Endpoint.Connector.Proxy.Contract;
using Quarevio.Customer.Endpoint.Connector.Proxy.Plugins;
using Quarevio.Customer.Endpoint.Core.Models.Bootstrap;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Models;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Services;

/// <summary>
/// Keeps the one loaded connector plugin: gets the connector and the server configuration from the
/// bootstrap client, downloads and checks the package, unpacks it under the ConnectorDirectory
/// choice and loads its entry DLL sharing the contract types with the host. A version other than
/// the loaded one replaces it; the old adapter is stopped and its plugin unloaded.
/// </summary>
public class PluginManager : IPluginManager, IPluginProvider
{
    /// <summary>
    /// These are the types the plugin's load context takes from the host instead of loading its own
    /// copies. Because of this, the factory and adapter that the plugin builds can be cast to the
    /// host's interfaces and called through them.
    /// </summary>
    private static readonly Type[] SharedTypes =
        [typeof(ILegacyApiAdapterFactory), typeof(ILegacyApiAdapter), typeof(IDispatchSender), typeof(IMessage), typeof(PluginConfiguration)];

    private readonly IServiceScopeFactory _scopeFactory;
    private readonly ConnectorProxyConfiguration _config;
    private readonly IDispatchSender _dispatchSender;
    private readonly ILogger<PluginManager> _logger;
    /// <summary>
    /// A count of 1 makes it a mutual-exclusion lock that can be held across awaits.
    /// </summary>
    private readonly SemaphoreSlim _lock = new(1, 1);
    private LoadedPlugin _plugin;
    /// <summary>
    /// Set only after a successful RegisterAsync and never cleared afterwards, not even by
    /// UnloadAsync.
    /// </summary>
    private bool _registered;

    public PluginManager(IServiceScopeFactory scopeFactory, ConnectorProxyConfiguration config, IDispatchSender dispatchSender, ILogger<PluginManager> logger)
    {
        _scopeFactory = scopeFactory;
        _config = config;
        _dispatchSender = dispatchSender;
        _logger = logger;
    }

    /// <summary>
    /// Throws rather than returning null when nothing is loaded, for example before the first
    /// UpdateAsync or after UnloadAsync.
    /// </summary>
    public ILegacyApiAdapter Adapter => _plugin?.Adapter ?? throw new InvalidOperationException("No connector plugin is loaded");

    public async Task UpdateAsync(CancellationToken cancellationToken)
    {
        await _lock.WaitAsync(cancellationToken);
        try
        {
            // The bootstrap client factory, the downloader and the loader factory all come from a
            // scope that lives only for this one update.
            using var scope = _scopeFactory.CreateScope();
            var bootstrapClient = scope.ServiceProvider.GetRequiredService<IBootstrapClientFactory>().Create();
            var connector = await bootstrapClient.GetConnectorAsync(cancellationToken);
            // An equal version string means nothing is downloaded and the server configuration is
            // not fetched. With nothing loaded the left side is null, so any non-null version goes
            // on to the download.
            if (_plugin?.Version == connector.Version)
            {
                return;
            }
            var serverConfigJson = await bootstrapClient.GetConfigurationAsync(cancellationToken);

            var entryDll = await UnpackAsync(scope.ServiceProvider.GetRequiredService<IPluginDownloader>(), connector, cancellationToken);
            // Loaded in memory, so the unpacked files stay free to be replaced or removed.
            var loader = scope.ServiceProvider.GetRequiredService<IPluginLoaderFactory>()
                .CreateFromAssemblyFile(entryDll, true, SharedTypes, x => x.LoadInMemory = true);
            ILegacyApiAdapter adapter = null;
            try
            {
                // Single throws unless the entry assembly holds exactly one concrete
                // ILegacyApiAdapterFactory; when it throws, the catch below unloads the loader.
                var factoryType = loader.LoadDefaultAssembly().GetTypes()
                    .Single(x => typeof(ILegacyApiAdapterFactory).IsAssignableFrom(x) && !x.IsAbstract);
                var factory = (ILegacyApiAdapterFactory)Activator.CreateInstance(factoryType);
                // The plugin gets _config.Marshal for this version, the server configuration JSON
                // and the shared dispatch sender.
                adapter = await factory.CreateAsync(_config.Marshal(connector.Version), serverConfigJson, _dispatchSender);
                // Registration runs before the swap, so a replacement that fails to register is
                // disposed in the catch and never becomes current.
                if (_registered)
                {
                    await adapter.RegisterAsync();
                }
            }
            catch
            {
                // A plugin that fails to start is unloaded again; the loaded one stays in place.
                adapter?.Dispose();
                loader.Dispose();
                throw;
            }

            var previous = _plugin;
            // The new plugin becomes current before the old one is stopped, so Adapter keeps
            // returning an adapter throughout the switch.
            _plugin = new LoadedPlugin(connector.Version, loader, adapter);
            _logger.LogInformation("Connector plugin {version} loaded from {entryDll}", connector.Version, entryDll);
            if (previous != null)
            {
                // If stopping the old plugin throws, the new one stays current and the exception
                // reaches the caller, for example Initialize or the timer service.
                await StopAsync(previous, cancellationToken);
            }
        }
        finally
        {
            _lock.Release();
        }
    }

    public async Task RegisterAsync()
    {
        await _lock.WaitAsync();
        try
        {
            await Adapter.RegisterAsync();
            _registered = true;
        }
        finally
        {
            _lock.Release();
        }
    }

    public async Task UnloadAsync(CancellationToken cancellationToken)
    {
        await _lock.WaitAsync(cancellationToken);
        try
        {
            if (_plugin != null)
            {
                await StopAsync(_plugin, cancellationToken);
                _plugin = null;
            }
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Refuses a package whose size or SHA-256 differs from what the server described, and returns
    /// the path of the unpacked entry DLL.
    /// </summary>
    private async Task<string> UnpackAsync(IPluginDownloader downloader, ConnectorModel connector, CancellationToken cancellationToken)
    {
        await using var package = await downloader.DownloadAsync(connector, cancellationToken);
        // The length can be read because the downloader returns a seekable stream. Example: a
        // download of 1,048,576 bytes with SizeInBytes 1,048,575 is refused before any hashing.
        if (package.Length != connector.SizeInBytes)
        {
            throw new InvalidDataException($"Connector package {connector.Version} has {package.Length} bytes, expected {connector.SizeInBytes}");
        }
        // Hashing reads the stream to its end, which is why Position is reset afterwards so the
        // unzip starts at byte 0. Convert.ToHexString gives uppercase hex, so the compare ignores
        // case.
        var hash = Convert.ToHexString(await SHA256.HashDataAsync(package, cancellationToken));
        if (!hash.Equals(connector.Sha256Hash, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException($"Connector package {connector.Version} has SHA-256 {hash}, expected {connector.Sha256Hash}");
        }
        package.Position = 0;

        // Any choice other than TemporaryDirectory unpacks beside this assembly. Each version gets
        // its own folder under root, such as Connector/2.1.0, and overwrite is on, so unpacking
        // the same version again replaces its files.
        var root = _config.ConnectorDirectory == ConnectorDirectory.TemporaryDirectory
            ? Path.GetTempPath()
            : Path.GetDirectoryName(typeof(PluginManager).Assembly.Location);
        var directory = Path.Combine(root, "Connector", connector.Version);
        ZipFile.ExtractToDirectory(package, directory, true);
        return Path.Combine(directory, connector.EntryDll);
    }

    /// <summary>
    /// The order matters: the adapter is stopped and disposed before its load context is unloaded,
    /// since its code lives in that context.
    /// </summary>
    private static async Task StopAsync(LoadedPlugin plugin, CancellationToken cancellationToken)
    {
        await plugin.Adapter.StopAsync(cancellationToken);
        plugin.Adapter.Dispose();
        plugin.Loader.Dispose();
    }

    /// <summary>
    /// Version is kept only to compare with the server's next answer in UpdateAsync.
    /// </summary>
    private sealed record LoadedPlugin(string Version, IPluginLoader Loader, ILegacyApiAdapter Adapter);
}
