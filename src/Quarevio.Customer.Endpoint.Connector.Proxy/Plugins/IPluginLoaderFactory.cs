/*
 * Puts loader creation behind an interface that dependency injection can supply, and PluginManager
 * resolves it from a scope. The overloads differ only in whether they pass unloadability, shared
 * types and a configuration callback.
 */
using System;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Plugins;

/// <summary>
/// The CreateFromAssemblyFile overloads of McMaster's PluginLoader, returning IPluginLoader.
/// </summary>
public interface IPluginLoaderFactory
{
    IPluginLoader CreateFromAssemblyFile(string assemblyFile, bool isUnloadable, Type[] sharedTypes);

    /// <summary>
    /// PluginManager calls this overload, using the callback to set LoadInMemory on the plugin's
    /// configuration.
    /// </summary>
    IPluginLoader CreateFromAssemblyFile(string assemblyFile, bool isUnloadable, Type[] sharedTypes, Action<McMaster.NETCore.Plugins.PluginConfig> configure);

    IPluginLoader CreateFromAssemblyFile(string assemblyFile, Type[] sharedTypes);

    IPluginLoader CreateFromAssemblyFile(string assemblyFile, Type[] sharedTypes, Action<McMaster.NETCore.Plugins.PluginConfig> configure);

    IPluginLoader CreateFromAssemblyFile(string assemblyFile);

    IPluginLoader CreateFromAssemblyFile(string assemblyFile, Action<McMaster.NETCore.Plugins.PluginConfig> configure);
}
