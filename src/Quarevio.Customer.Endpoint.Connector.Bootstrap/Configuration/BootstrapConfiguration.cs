using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Connector.Bootstrap.Configuration;

/// <summary>
/// <see cref="IBootstrapClient"/> configuration.
/// </summary>
public class BootstrapConfiguration
{
	/// <inheritdoc />
	public BootstrapConfiguration(EndpointType endpointType, Uri baseApiUri, string clientId, string clientSecret, string pcIdentity, string installationIdentity, string pcName,
		string agentOrClientVersion, OperatingSystemVersion operatingSystemVersion, OperatingSystemPlatform operatingSystemPlatform, DateTimeOffset? restartTimestamp = null)
	{
		// BaseApiUri, ClientId, ClientSecret, PcName and AgentOrClientVersion throw
		// ArgumentNullException on null. PcIdentity and InstallationIdentity are stored as given,
		// and RestartTimestamp defaults to null.
		EndpointType = endpointType;
		BaseApiUri = baseApiUri ?? throw new ArgumentNullException(nameof(baseApiUri));
		ClientId = clientId ?? throw new ArgumentNullException(nameof(clientId));
		ClientSecret = clientSecret ?? throw new ArgumentNullException(nameof(clientSecret));
		// PcIdentity is declared non-nullable but is not checked, so a null passed here is kept.
		PcIdentity = pcIdentity;
		// InstallationIdentity may stay null and is passed unchanged into TokenOptions.
		InstallationIdentity = installationIdentity;
		PcName = pcName ?? throw new ArgumentNullException(nameof(pcName));
		AgentOrClientVersion = agentOrClientVersion ?? throw new ArgumentNullException(nameof(agentOrClientVersion));
		OperatingSystemVersion = operatingSystemVersion;
		OperatingSystemPlatform = operatingSystemPlatform;
		RestartTimestamp = restartTimestamp;
	}

	/// <summary>
	/// The type of endpoint.
	/// </summary>
	public EndpointType EndpointType { get; }

	/// <summary>
	/// Base URI of customer's API.
	/// </summary>
	public Uri BaseApiUri { get; }

	/// <summary>
	/// Endpoint registration client identifier (managed by central).
	/// </summary>
	public string ClientId { get; }

	/// <summary>
	/// Endpoint registration client secret (managed by central).
	/// </summary>
	public string ClientSecret { get; }

	/// <summary>
	/// Agent or Core identity.
	/// </summary>
	public string PcIdentity { get; }

	/// <summary>
	/// ID of connector in customer-core in case of API calls to customer-core.
	/// </summary>
	public string? InstallationIdentity { get; }

	/// <summary>
	/// Name of PC.
	/// </summary>
	public string PcName { get; }

	/// <summary>
	/// Agent or Core version.
	/// </summary>
	public string AgentOrClientVersion { get; }

	/// <summary>
	/// Version of the operating system.
	/// </summary>
	public OperatingSystemVersion OperatingSystemVersion { get; }

	/// <summary>
	/// Type of the operating system.
	/// </summary>
	public OperatingSystemPlatform OperatingSystemPlatform { get; }

	/// <summary>
	/// Timestamp of the last PC restart.
	/// </summary>
	public DateTimeOffset? RestartTimestamp { get; }
}
