/*
 * Network monitor log kinds, numbered 1 to 4.
 */
namespace Quarevio.Server.Definitions
{
    public enum NetMonitorLogType
    {
        Site = 1,
        Mail = 2,
        Search = 3,
        Ftp = 4,
    }
}
