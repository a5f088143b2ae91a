using System;
using System.Reflection;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Plugins;

/// <summary>
/// A loaded plugin: its entry assembly, and Dispose to unload it.
/// </summary>
public interface IPluginLoader : IDisposable
{
    Assembly LoadDefaultAssembly();
}
