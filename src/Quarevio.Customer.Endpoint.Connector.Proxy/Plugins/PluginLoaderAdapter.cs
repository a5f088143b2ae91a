using System.Reflection;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Plugins;

/// <summary>
/// IPluginLoader over McMaster's PluginLoader; Dispose unloads the plugin's load context when the
/// loader was created unloadable.
/// </summary>
public class PluginLoaderAdapter : IPluginLoader
{
    private readonly McMaster.NETCore.Plugins.PluginLoader _loader;

    public PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader loader)
    {
        _loader = loader;
    }

    public Assembly LoadDefaultAssembly()
    {
        return _loader.LoadDefaultAssembly();
    }

    public void Dispose()
    {
        _loader.Dispose();
    }
}
