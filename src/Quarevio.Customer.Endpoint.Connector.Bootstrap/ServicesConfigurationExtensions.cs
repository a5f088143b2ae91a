/*
 * Registers the bootstrap clients and their token support in a dependency injection container.
 * AddBootstrapServices stores the configuration as a singleton and calls Configure to bind
 * OAuth2Options and TokenOptions from it. It then registers the token cache, time and counter
 * services and adds the token retriever and bootstrap client as API clients for the same
 * BaseApiUri and ClientId, told apart by ApiType.
 */
using Microsoft.Extensions.DependencyInjection;
using Quarevio.Core;
using Quarevio.Customer.Endpoint.Connector.Bootstrap.Configuration;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;
using Quarevio.Customer.Endpoint.Connector.Core.Routing;
using Quarevio.Customer.Endpoint.Connector.Core.Services;

namespace Quarevio.Customer.Endpoint.Connector.Bootstrap;

public static class ServicesConfigurationExtensions
{
	/// <summary>
	/// Initializes service classes for bootstrap control API clients.
	/// </summary>
	public static IServiceCollection AddBootstrapServices(this IServiceCollection services, BootstrapConfiguration configuration)
	{
		services.AddSingleton(configuration);

		// Tokens
		services.Configure(configuration);
		services.AddSingleton<ITokenCache, TokenCache>();
		// Scoped, unlike the singletons around it, so each scope gets its own time provider.
		services.AddScoped<ITimeProvider, Quarevio.Core.TimeProvider>();
		services.AddSingleton<ITokenCounterProvider, NullTokenCounterProvider>();

		// Services
		services.AddApiClient<ITokenRetriever, OAuth2TokenRetriever>(configuration.BaseApiUri, configuration.ClientId, ApiType.Authorization);
		services.AddApiClient<IBootstrapClient, BootstrapClient>(configuration.BaseApiUri, configuration.ClientId, ApiType.Bootstrap);

		return services;
	}

	/// <summary>
	/// Initializes options for bootstrap control API clients.
	/// </summary>
	public static void Configure(this IServiceCollection services, BootstrapConfiguration configuration)
	{
		// These lambdas run when the options are first resolved and read the captured
		// configuration object.
		services.AddOptions<OAuth2Options>()
			.Configure(x =>
			{
				x.ClientId = configuration.ClientId;
				x.ClientSecret = configuration.ClientSecret;
			});

		services.AddOptions<TokenOptions>()
			.Configure(x =>
			{
				// ConnectorVersion stays null, and every other token field is copied from the
				// configuration.
				x.ConnectorVersion = null;
				x.AgentOrClientVersion = configuration.AgentOrClientVersion;
				x.EndpointType = configuration.EndpointType;
				x.PcIdentity = configuration.PcIdentity;
				x.InstallationIdentity = configuration.InstallationIdentity;
				x.PcName = configuration.PcName;
				x.OperatingSystemVersion = configuration.OperatingSystemVersion;
				x.OperatingSystemPlatform = configuration.OperatingSystemPlatform;
				x.RestartTimestamp = configuration.RestartTimestamp;
			});
	}
}
