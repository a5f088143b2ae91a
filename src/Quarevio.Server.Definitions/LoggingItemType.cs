/*
 * Logged item kinds with gaps in the numbering: Invalid 0 is the default, followed by File 1 and
 * Folder 5.
 */
namespace Quarevio.Server.Definitions
{
    public enum LoggingItemType
    {
        Invalid = 0,
        File = 1,
        Folder = 5,
        Site = 6,
        SiteCollection = 7,
        Tenant = 8,
        DocumentLibrary = 9,
        Page = 11
    }
}
