namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Get or update the OAuth2.0 token.
/// </summary>
public interface ITokenRetriever
{
	/// <summary>
	/// Get a valid token, requests a new one if the current is invalid.
	/// </summary>
	Task<string> RetrieveTokenAsync(CancellationToken cancellationToken);

	/// <summary>
	/// Invalidates the current token.
	/// </summary>
	Task ResetTokenAsync();
}
