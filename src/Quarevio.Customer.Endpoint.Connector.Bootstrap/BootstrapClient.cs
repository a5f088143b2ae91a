/*
 * Fetches bootstrap data from the customer API through an injected HttpClient. GetConnectorAsync
 * sends a GET to the relative "connector" path with the current .NET framework version as a query
 * and returns the deserialized ConnectorModel, while GetConfigurationAsync sends a GET to
 * "configuration" and returns the body as a string. Both methods pass the same ITokenRetriever to
 * SendAsync and log at Debug before the request and at Trace after it. The two methods share only
 * the injected dependencies, so they can be called in either order.
 */
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Quarevio.Core;
using Quarevio.Core.Http;
using Quarevio.Core.Logging;
using Quarevio.Core.Net;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;
using Quarevio.Customer.Endpoint.Connector.Core.Utility;
using Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

namespace Quarevio.Customer.Endpoint.Connector.Bootstrap;

/// <summary>
/// Interface for bootstrap API methods.
/// </summary>
public interface IBootstrapClient
{
	Task<ConnectorModel> GetConnectorAsync(CancellationToken cancellationToken);
	Task<string> GetConfigurationAsync(CancellationToken cancellationToken);
}

/// <summary>
/// Implementation of bootstrap API services.
/// </summary>
public class BootstrapClient : IBootstrapClient
{
	private readonly HttpClient _httpClient;
	private readonly ITokenRetriever _tokenRetriever;
	private readonly ILogger<BootstrapClient> _logger;

	/// <summary>
	/// These paths are relative, so the final address depends on how the injected HttpClient is set
	/// up.
	/// </summary>
	private static readonly Uri ConnectorEndpoint = new("connector", UriKind.Relative);
	private static readonly Uri ConfigurationEndpoint = new("configuration", UriKind.Relative);

	/// <inheritdoc />
	public BootstrapClient(HttpClient httpClient, ITokenRetriever tokenRetriever, ILogger<BootstrapClient> logger)
	{
		_httpClient = httpClient;
		_tokenRetriever = tokenRetriever;
		_logger = logger;
	}

	/// <inheritdoc />
	public async Task<ConnectorModel> GetConnectorAsync(CancellationToken cancellationToken)
	{
		_logger.LogDebug($"Executing the {nameof(BootstrapClient)}.{nameof(GetConnectorAsync)}");

		// netVersion carries the value of NetFramework.GetCurrent() as a query string.
		var requestUri = ConnectorEndpoint.WithQuery($"netVersion={NetFramework.GetCurrent()}");

		// Only this request asks for absolute URIs (the package's FileUrl); the configuration request
		// leaves that header off.
		var result = await _httpClient.SendAsync<ConnectorModel>(
			method: HttpMethod.Get,
			requestUri: requestUri,
			tokenRetriever: _tokenRetriever,
			cancellationToken: cancellationToken,
			customHeaders: new() { { CustomHttpHeaders.ContainsAbsoluteUriHeaderKey, CustomHttpHeaders.ContainsAbsoluteUriHeaderValue } }
		);

		// The escaped braces leave a literal {connectorModel} placeholder, so the serialized model
		// is logged as a structured argument.
		_logger.LogTrace($"{nameof(BootstrapClient)}.{nameof(GetConnectorAsync)} has been executed successfully, result={{connectorModel}}", result.SerializeToLog());
		return result;
	}

	/// <inheritdoc />
	public async Task<string> GetConfigurationAsync(CancellationToken cancellationToken)
	{
		_logger.LogDebug($"Executing the {nameof(BootstrapClient)}.{nameof(GetConfigurationAsync)}");

		// A null response becomes an InvalidOperationException, so callers never receive null.
		var result = await _httpClient.SendAsync(
			method: HttpMethod.Get,
			requestUri: ConfigurationEndpoint,
			tokenRetriever: _tokenRetriever,
			cancellationToken: cancellationToken
		) ?? throw new InvalidOperationException("Configuration is null");

		_logger.LogTrace($"{nameof(BootstrapClient)}.{nameof(GetConfigurationAsync)} has been executed successfully, result={{configuration}}", result);
		return result;
	}
}
