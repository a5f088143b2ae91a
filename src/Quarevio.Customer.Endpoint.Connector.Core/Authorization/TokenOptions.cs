/*
 * Mutable settings whose values OAuth2TokenRetriever sends as form parameters of the token
 * request.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

using Quarevio.Server.Definitions;
using System;

/// <summary>
/// Additional parameters for the token request.
/// </summary>
public class TokenOptions
{
	public string PcIdentity { get; set; } = null!;
	public string InstallationIdentity { get; set; } = null!;
	public string PcName { get; set; } = null!;
	public EndpointType EndpointType { get; set; }
	public string AgentOrClientVersion { get; set; } = null!;
	public string ConnectorVersion { get; set; } = null!;
	public OperatingSystemVersion OperatingSystemVersion { get; set; }
	public OperatingSystemPlatform OperatingSystemPlatform { get; set; }
	/// <summary>
	/// Sent in round-trip "O" format, and only when set.
	/// </summary>
	public DateTimeOffset? RestartTimestamp { get; set; }
}
