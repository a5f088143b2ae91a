using System.Runtime.InteropServices;
using Quarevio.Customer.Endpoint.Connector.Proxy;
using Quarevio.Server.Definitions;

namespace Quarevio.ConnectorProxyCom;

/// <summary>
/// The settings a COM caller fills in for Initialize: everything ConnectorProxyConfiguration takes
/// but the endpoint type, which the COM class fixes, and the dispatch sender, which the proxy builds.
/// </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public class ComConnectorConfiguration
{
	public string BaseApiUri { get; set; }

	public string ClientId { get; set; }

	public string ClientSecret { get; set; }

	public string PcIdentity { get; set; }

	public string InstallationIdentity { get; set; }

	public string PcName { get; set; }

	public string AgentOrClientVersion { get; set; }

	public OperatingSystemVersion OperatingSystemVersion { get; set; }

	public OperatingSystemPlatform OperatingSystemPlatform { get; set; }

	public ConnectorDirectory ConnectorDirectory { get; set; } = ConnectorDirectory.ExecutingAssembly;

	public bool RegisterPluginTimerService { get; set; } = true;

	public DateTimeOffset? RestartTimestamp { get; set; }
}
