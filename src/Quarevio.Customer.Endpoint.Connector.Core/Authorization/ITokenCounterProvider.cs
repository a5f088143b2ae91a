namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

/// <summary>
/// Supplies the value sent as token_counter in token requests.
/// </summary>
public interface ITokenCounterProvider
{
	/// <summary>
	/// Tries to get the next basic (without auth token) request counter for token validation against the replay attacks.
	/// </summary>
	bool TryGetNextCounter(out long counter);
}
