using Microsoft.Extensions.DependencyInjection;

namespace Quarevio.Customer.Endpoint.Connector.Bootstrap;

/// <summary>
/// Gives a bootstrap client from the caller's scope, so a long-lived caller gets a fresh typed
/// client (and its HTTP handler) for each use.
/// </summary>
public interface IBootstrapClientFactory
{
	IBootstrapClient Create();
}

/// <inheritdoc />
public class BootstrapClientFactory : IBootstrapClientFactory
{
	private readonly IServiceProvider _serviceProvider;

	public BootstrapClientFactory(IServiceProvider serviceProvider)
	{
		_serviceProvider = serviceProvider;
	}

	/// <inheritdoc />
	public IBootstrapClient Create()
	{
		return _serviceProvider.GetRequiredService<IBootstrapClient>();
	}
}
