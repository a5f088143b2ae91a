/*
 * Incident status, from Unknown 0 through Archived 5.
 */
namespace Quarevio.Server.Definitions
{
    public enum OcsfIncidentStatus
    {
        Unknown = 0,

        New = 1,

        InProgress = 2,

        Suppressed = 3,

        Resolved = 4,

        Archived = 5
    }
}
