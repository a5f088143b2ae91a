/*
 * Wraps each McMaster PluginLoader.CreateFromAssemblyFile overload in a PluginLoaderAdapter, so
 * callers depend on IPluginLoader rather than on the library type. Every method passes its
 * arguments through unchanged and returns a new adapter on each call; none of them caches or
 * reuses a loader.
 */
using System;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Plugins;

public class PluginLoaderAdapterFactory : IPluginLoaderFactory
{
    /// <summary>
    /// isUnloadable is passed to the library to decide whether the plugin's load context can later
    /// be unloaded; sharedTypes lists types that the host and the plugin must treat as one and the
    /// same type.
    /// </summary>
    public IPluginLoader CreateFromAssemblyFile(string assemblyFile, bool isUnloadable, Type[] sharedTypes)
    {
        return new PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader.CreateFromAssemblyFile(
            assemblyFile,
            isUnloadable,
            sharedTypes));
    }

    /// <summary>
    /// Same as the overload above, but configure is applied to the PluginConfig before the loader
    /// is built.
    /// </summary>
    public IPluginLoader CreateFromAssemblyFile(
        string assemblyFile,
        bool isUnloadable,
        Type[] sharedTypes,
        Action<McMaster.NETCore.Plugins.PluginConfig> configure)
    {
        return new PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader.CreateFromAssemblyFile(
            assemblyFile,
            isUnloadable,
            sharedTypes,
            configure));
    }

    /// <summary>
    /// Overloads without isUnloadable leave that choice to the library's default.
    /// </summary>
    public IPluginLoader CreateFromAssemblyFile(
        string assemblyFile,
        Type[] sharedTypes)
    {
        return new PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader.CreateFromAssemblyFile(
            assemblyFile,
            sharedTypes));
    }

    public IPluginLoader CreateFromAssemblyFile(
        string assemblyFile,
        Type[] sharedTypes,
        Action<McMaster.NETCore.Plugins.PluginConfig> configure)
    {
        return new PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader.CreateFromAssemblyFile(
            assemblyFile,
            sharedTypes,
            configure));
    }

    public IPluginLoader CreateFromAssemblyFile(string assemblyFile)
    {
        return new PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader.CreateFromAssemblyFile(
            assemblyFile));
    }

    public IPluginLoader CreateFromAssemblyFile(
        string assemblyFile,
        Action<McMaster.NETCore.Plugins.PluginConfig> configure)
    {
        return new PluginLoaderAdapter(McMaster.NETCore.Plugins.PluginLoader.CreateFromAssemblyFile(
            assemblyFile,
            configure));
    }
}
