using System.Runtime.InteropServices;

namespace Quarevio.ConnectorProxyCom;

/// <summary>
/// Called for each message the plugin dispatches, with the context the native caller passed to
/// Initialize.
/// </summary>
[ComVisible(true)]
public delegate void OnMessageReceivedDelegate(IntPtr dispatchContext, ComMessage message);
