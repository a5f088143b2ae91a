using System.Runtime.InteropServices;

namespace Quarevio.ConnectorProxyCom;

/// <summary>
/// Called when the plugin asks the native caller to reconnect, with the context passed to
/// Initialize.
/// </summary>
[ComVisible(true)]
public delegate void OnReconnectDelegate(IntPtr dispatchContext);
