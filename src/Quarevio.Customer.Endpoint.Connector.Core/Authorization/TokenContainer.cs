/*
 * Immutable token value with its absolute expiration and its original lifetime in seconds, which
 * TokenCache uses to detect clock changes.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

using System;

/// <summary>
/// Token with expiration.
/// </summary>
public class TokenContainer(string value, DateTimeOffset expiration, int expiresInSeconds)
{
	public string Value { get; } = value;
	public DateTimeOffset Expiration { get; } = expiration;
	public int ExpiresInSeconds { get; } = expiresInSeconds;
}
