/*
 * Declares the COM interface through which clients drive the agent proxy. With no InterfaceType
 * attribute it is exposed as a dual interface, and its Guid is the interface identifier clients
 * query for.
 */
using System;
using System.Runtime.InteropServices;

namespace Quarevio.AgentConnectorProxy
{
    [Guid("D1C603DD-1596-4DEF-A525-F50C37F8EC89")]
    [ComVisible(true)]
    public interface IAgentConnectorProxy
    {
        void Initialize(
            ConnectorProxyCom.ComConnectorConfiguration config,
            ConnectorProxyCom.OnMessageReceivedDelegate onMessageReceivedDelegate,
            ConnectorProxyCom.OnReconnectDelegate onReconnectDelegate,
            IntPtr dispatchContext);

        void Register();

        ConnectorProxyCom.ComMessage Send(string requestXml, IntPtr data, int dataSize);

        void Dispose();
    }
}
