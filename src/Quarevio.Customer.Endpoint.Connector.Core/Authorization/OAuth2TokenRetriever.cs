/*
 * Obtains OAuth2 client-credentials access tokens from the relative "token" endpoint of the
 * supplied HttpClient and serves them through ITokenCache. RetrieveTokenAsync hands
 * RequestTokenAsync to the cache, which runs it only when it holds no usable token, so the cache
 * decides when the network call happens. RequestTokenAsync builds the form request from the client
 * credentials and TokenOptions, sends it, and turns the response into a TokenContainer or an
 * exception. ResetTokenAsync clears the cache so that the next retrieval requests a new token.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

using IdentityModel.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Quarevio.Core;
using Quarevio.Core.Logging;
using Quarevio.Customer.Endpoint.Connector.Core.Services;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Get or update the OAuth2.0 token.
/// </summary>
public class OAuth2TokenRetriever(
	HttpClient httpClient,
	ITimeProvider timeProvider,
	ITokenCache tokenCache,
	IOptions<OAuth2Options> oAuth2Options,
	IOptions<TokenOptions> tokenOptions,
	ITokenCounterProvider tokenCounterProvider,
	ILogger<OAuth2TokenRetriever> logger
	) : ITokenRetriever
{
	/// <summary>
	/// Value of the JSON "Error" property that, together with HTTP 409, marks the identity as
	/// reassigned.
	/// </summary>
	private const int IdentityReassignedErrorCode = 110;

	private readonly HttpClient _httpClient = httpClient;
	private readonly ITimeProvider _timeProvider = timeProvider;
	private readonly ITokenCache _tokenCache = tokenCache;
	private readonly IOptions<OAuth2Options> _oAuth2Options = oAuth2Options;
	private readonly IOptions<TokenOptions> _tokenOptions = tokenOptions;
	private readonly ITokenCounterProvider _tokenCounterProvider = tokenCounterProvider;
	private readonly ILogger<OAuth2TokenRetriever> _logger = logger;

	/// <summary>
	/// Relative, so it is resolved against the HttpClient's BaseAddress.
	/// </summary>
	private static readonly Uri TokenEndpoint = new("token", UriKind.Relative);

	/// <summary>
	/// Get a valid token, requests a new one if the current is invalid.
	/// </summary>
	public Task<string> RetrieveTokenAsync(CancellationToken cancellationToken)
	{
		_logger.LogDebug($"Executing the {nameof(OAuth2TokenRetriever)}.{nameof(RetrieveTokenAsync)}");
		// The method group is passed, not called: the cache invokes it under its lock, and only
		// when it must refresh.
		return _tokenCache.GetOrAddAsync(RequestTokenAsync, cancellationToken);
	}

	/// <summary>
	/// Requests a new token and returns it with expiration.
	/// </summary>
	/// <exception cref="AuthenticationException">Thrown when the token request fails or returns no access token.</exception>
	private async Task<TokenContainer> RequestTokenAsync(CancellationToken cancellationToken)
	{
		_logger.LogDebug($"Executing the {nameof(OAuth2TokenRetriever)}.{nameof(RequestTokenAsync)}");

		// ClientCredentialStyle.PostBody sends the client id and secret as form fields instead of
		// in a Basic authorization header.
		var request = new ClientCredentialsTokenRequest()
		{
			RequestUri = TokenEndpoint,
			ClientId = _oAuth2Options.Value.ClientId,
			ClientSecret = _oAuth2Options.Value.ClientSecret,
			ClientCredentialStyle = ClientCredentialStyle.PostBody,
		};

		try
		{
			// Having these parameters as HTTP headers causes a Json serialization exception,
			// because of that, they are added as parameters.
			_logger.LogTrace("Adding request parameters..., tokenOptions={tokenOptions}", _tokenOptions.Value.SerializeToLog());
			// Identity, installation identity and connector version are sent only when non-empty,
			// while the other descriptive fields are always added.
			if (!string.IsNullOrEmpty(_tokenOptions.Value.PcIdentity))
			{
				request.Parameters.Add("pc_identity", _tokenOptions.Value.PcIdentity);
			}
			if (!string.IsNullOrEmpty(_tokenOptions.Value.InstallationIdentity))
			{
				request.Parameters.Add("installation_identity", _tokenOptions.Value.InstallationIdentity);
			}
			request.Parameters.Add("pc_name", _tokenOptions.Value.PcName);
			request.Parameters.Add("endpoint_type", _tokenOptions.Value.EndpointType.ToString());
			request.Parameters.Add("semver", _tokenOptions.Value.AgentOrClientVersion);
			request.Parameters.Add("os_version", _tokenOptions.Value.OperatingSystemVersion.ToString());
			request.Parameters.Add("os_architecture", _tokenOptions.Value.OperatingSystemPlatform.ToString());
			if (!string.IsNullOrEmpty(_tokenOptions.Value.ConnectorVersion))
			{
				request.Parameters.Add("connector_version", _tokenOptions.Value.ConnectorVersion);
			}
			if (_tokenOptions.Value.RestartTimestamp.HasValue)
			{
				request.Parameters.Add("restart_timestamp", _tokenOptions.Value.RestartTimestamp.Value.ToString("O"));
			}
			// The counter is sent only when the provider hands one out; otherwise the request goes
			// without token_counter.
			if (_tokenCounterProvider.TryGetNextCounter(out long tokenCounter))
			{
				request.Parameters.Add("token_counter", tokenCounter.ToString());
			}

			// Time is taken before sending, so the computed expiration errs early by the request
			// duration, never late.
			DateTimeOffset now = _timeProvider.UtcNow;
			_logger.LogTrace("Calling _httpClient.RequestClientCredentialsTokenAsync, request={request}", request.SerializeToLog());
			var response = await _httpClient.RequestClientCredentialsTokenAsync(request, cancellationToken);
			_logger.LogTrace("_httpClient.RequestClientCredentialsTokenAsync returned: {response}", response.SerializeToLog());

			// Branches are tested in order: a null response is rejected first, then a 409 with
			// Error 110 raises IdentityReassignedException before the general IsError branch is
			// reached.
			if (response is null)
			{
				throw new AuthenticationException("Response is null.");
			}
			else if (response.HttpStatusCode == HttpStatusCode.Conflict && response.Json is { } json
				&& json.TryGetProperty("Error", out var errorProp)
				&& errorProp.TryGetInt32(out var errorCode)
				&& errorCode == IdentityReassignedErrorCode)
			{
				// A missing PcIdentity property yields null, which is passed on as an empty
				// string.
				string? newPcIdentity = json.TryGetProperty("PcIdentity", out var pcIdentityProp) ? pcIdentityProp.GetString() : null;
				_logger.LogWarning("Token request returned 409 IdentityReassigned, new identity={PcIdentity}", newPcIdentity);
				throw new IdentityReassignedException(newPcIdentity ?? string.Empty);
			}
			else if (response.IsError)
			{
				throw new AuthenticationException(response.Error);
			}
			else if (string.IsNullOrEmpty(response.AccessToken))
			{
				throw new AuthenticationException($"Access token {response.Raw} is empty.");
			}

			// Example: ExpiresIn 3600 and now 12:00:00 give an Expiration of 13:00:00. ExpiresIn
			// is also kept so that TokenCache can detect clock jumps.
			var tokenResult = new TokenContainer(response.AccessToken!, now.AddSeconds(response.ExpiresIn), response.ExpiresIn);
			_logger.LogTrace("OAuth2TokenRetriever.RequestTokenAsync has been successfully executed, result={result}, now={utcNow}.", tokenResult.SerializeToLog(), now);
			return tokenResult;
		}
		finally
		{
			// Disposed on every path, including when an exception is thrown.
			request?.Dispose();
		}
	}

	/// <inheritdoc />
	public Task ResetTokenAsync()
	{
		return _tokenCache.ResetAsync();
	}
}
