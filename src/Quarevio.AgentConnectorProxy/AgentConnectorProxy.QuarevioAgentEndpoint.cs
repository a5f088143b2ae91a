/*
 * Creates the COM-creatable connector proxy for the QuarevioAgent endpoint type. It adds no state
 * of its own: each interface method passes its arguments unchanged to the matching
 * ComConnectorProxy base method and returns that method's result.
 */
using Quarevio.ConnectorProxyCom;
using Quarevio.Customer.Database.Core.Enums;
using System;
using System.Runtime.InteropServices;

namespace Quarevio.AgentConnectorProxy
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients call these methods
    /// through IAgentConnectorProxy, which is why they are implemented explicitly.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("78423916-49F7-40B8-BD89-94F645102C77")]
    [ProgId("DLP.AgentConnectorProxy.1")]
    public sealed class AgentConnectorProxy : ComConnectorProxy, IAgentConnectorProxy
    {
        public AgentConnectorProxy() : base(EndpointType.QuarevioAgent)
        {
        }

        void IAgentConnectorProxy.Initialize(
            ComConnectorConfiguration config,
            OnMessageReceivedDelegate onMessageReceivedDelegate,
            OnReconnectDelegate onReconnectDelegate,
            IntPtr dispatchContext)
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
}
