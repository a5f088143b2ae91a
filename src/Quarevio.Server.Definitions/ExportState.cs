/*
 * Export states: New is 0, the default, and Failed is 4.
 */
namespace Quarevio.Server.Definitions
{
    public enum ExportState
    {
        New = 0,
        Preparing = 1,
        Created = 2,
        Requested = 3,
        Failed = 4
    }
}
