using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Services;

/// <summary>
/// Gives the adapter of the plugin currently loaded.
/// </summary>
public interface IPluginProvider
{
    ILegacyApiAdapter Adapter { get; }
}
