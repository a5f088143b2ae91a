/*
 * Declares the IUnknown-based COM interface through which native callers drive the agent proxy;
 * its member order sets the vtable slots, so reordering members breaks already compiled clients.
 */
using System;
using System.Runtime.InteropServices;
using Quarevio.ConnectorProxyCom;

namespace Quarevio.AgentConnectorProxy;

[ComVisible(true), Guid("4CB2B663-CD54-4F1D-BA67-A97042196076"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAgentConnectorProxy
{
	void Initialize(ComConnectorConfiguration config, OnMessageReceivedDelegate onMessageReceivedDelegate, OnReconnectDelegate onReconnectDelegate, IntPtr dispatchContext);

	void Register();

	ComMessage Send(string requestXml, IntPtr data, int dataSize);

	void Dispose();
}
