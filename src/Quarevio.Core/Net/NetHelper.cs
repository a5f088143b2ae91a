using System.Net;
using System.Net.Sockets;

namespace Quarevio.Core.Net;

public static class NetHelper
{
    public static bool IsPortInUse(int port)
    {
        // Try if the port can be used as-is
        bool result = false;
        TcpListener listener = null;
        try
        {
            // Only the loopback address is tried, and any SocketException counts as in use.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // Stopped at once, so the port is not held for the caller.
            listener.Stop();
        }
        catch (SocketException)
        {
            result = true;
        }
        finally
        {
            listener?.Dispose();
        }
        return result;
    }

    /// <summary>
    /// The passed <paramref name="startPort"/> will be returned for as long is it is free.
    /// When the port is occupied and <paramref name="startPort"/> is provided a new number will be computed by multiplying startPort and 10.
    /// Any subsequent unavailable port will be raised by 1 and checked again.
    /// </summary>
    public static int GetAvailablePort(int startPort)
    {
        int currentPort = startPort;
        while (IsPortInUse(currentPort))
        {
            if (currentPort == startPort && currentPort * 10 <= IPEndPoint.MaxPort)
            {
                // Example: 5000 busy, then 50000 busy, returns 50001. Above 6553 the product
                // would pass 65535, so the port is raised by 1 instead.
                currentPort *= 10;
            }
            else
            {
                currentPort++;
            }
        }

        return currentPort;
    }
}
