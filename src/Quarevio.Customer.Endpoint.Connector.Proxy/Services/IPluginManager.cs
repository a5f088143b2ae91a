namespace Quarevio.Customer.Endpoint.Connector.Proxy.Services;

/// <summary>
/// Loads the connector plugin the server names, swaps in another version when the server names
/// one, registers it and unloads it.
/// </summary>
public interface IPluginManager
{
    Task UpdateAsync(CancellationToken cancellationToken);

    Task RegisterAsync();

    Task UnloadAsync(CancellationToken cancellationToken);
}
