// Example: the native endpoint agent's part. It creates AgentConnectorProxy, calls it through
// IAgentConnectorProxy with real delegates and an unmanaged data buffer, and prints the reply and
// the messages the connector plugin dispatches back.
//   dotnet run --project examples/AgentConnector -- <baseApiUri> <clientId> <clientSecret>
using System.Runtime.InteropServices;
using System.Text;
using Quarevio.AgentConnectorProxy;
using Quarevio.ConnectorProxyCom;
using Quarevio.Server.Definitions;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: <baseApiUri> <clientId> <clientSecret>");
    return 2;
}

var callbacks = new CountdownEvent(3);
OnMessageReceivedDelegate onMessageReceived = (context, message) =>
{
    Console.WriteLine($"[{Marshal.PtrToStringUni(context)}] message {message.Name}: {message.Contents}");
    callbacks.Signal();
};
OnReconnectDelegate onReconnect = context =>
{
    Console.WriteLine($"[{Marshal.PtrToStringUni(context)}] reconnect requested");
    callbacks.Signal();
};

var dispatchContext = Marshal.StringToHGlobalUni("agent");
var data = Encoding.UTF8.GetBytes("Quarterly report: confidential");
var buffer = Marshal.AllocHGlobal(data.Length);
Marshal.Copy(data, 0, buffer, data.Length);

IAgentConnectorProxy proxy = new AgentConnectorProxy();
try
{
    proxy.Initialize(new ComConnectorConfiguration
    {
        BaseApiUri = args[0],
        ClientId = args[1],
        ClientSecret = args[2],
        PcIdentity = Guid.NewGuid().ToString(),
        PcName = Environment.MachineName,
        AgentOrClientVersion = "1.0.0",
        OperatingSystemVersion = OperatingSystemVersion.OsWindows11,
        OperatingSystemPlatform = OperatingSystemPlatform.OsWindows,
    }, onMessageReceived, onReconnect, dispatchContext);
    proxy.Register();

    var reply = proxy.Send("<Scan id=\"1\"><File>report.docx</File><Dispatch>scan queued</Dispatch><Reconnect/></Scan>", buffer, data.Length);
    Console.WriteLine($"reply {reply.Name} (id {reply.Id}, error {reply.IsError}): {reply.Contents}");
    callbacks.Wait(TimeSpan.FromSeconds(10));
}
finally
{
    proxy.Dispose();
    Marshal.FreeHGlobal(buffer);
    Marshal.FreeHGlobal(dispatchContext);
}
return 0;
