/*
 * Exposes the shared base connector proxy to COM clients as an agent endpoint. The constructor
 * fixes the endpoint type to Agent, and each explicitly implemented interface method passes its
 * arguments unchanged to the matching base method.
 */
using System;
using System.Runtime.InteropServices;
using Quarevio.ConnectorProxyCom;
using Quarevio.Server.Definitions;

namespace Quarevio.AgentConnectorProxy;

/// <summary>
/// With ClassInterfaceType.None, COM clients can reach these members only through
/// IAgentConnectorProxy.
/// </summary>
[ComVisible(true), Guid("78423916-49F7-40B8-BD89-94F645102C77"), ProgId("DLP.AgentConnectorProxy.1"), ClassInterface(ClassInterfaceType.None)]
public sealed class AgentConnectorProxy : ComConnectorProxy, IAgentConnectorProxy
{
	public AgentConnectorProxy()
		: base(EndpointType.Agent)
	{
	}

	void IAgentConnectorProxy.Initialize(ComConnectorConfiguration config, OnMessageReceivedDelegate onMessageReceivedDelegate, OnReconnectDelegate onReconnectDelegate, IntPtr dispatchContext)
	{
		base.Initialize(config, onMessageReceivedDelegate, onReconnectDelegate, dispatchContext);
	}

	void IAgentConnectorProxy.Register()
	{
		base.Register();
	}

	ComMessage IAgentConnectorProxy.Send(string requestXml, IntPtr data, int dataSize)
	{
		return base.Send(requestXml, data, dataSize);
	}

	void IAgentConnectorProxy.Dispose()
	{
		base.Dispose();
	}
}
