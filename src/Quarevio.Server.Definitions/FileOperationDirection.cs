/*
 * Direction of a file operation; Other 0 is the default.
 */
namespace Quarevio.Server.Definitions
{
    public enum FileOperationDirection
    {
        Other = 0,
        Outgoing = 1,
        Incoming = 2,
    }
}
