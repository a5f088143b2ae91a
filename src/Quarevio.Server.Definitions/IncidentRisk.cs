/*
 * Incident risk, ranked from Info 0 to Critical 4.
 */
namespace Quarevio.Server.Definitions
{
    public enum IncidentRisk
    {
        Info = 0,

        Low = 1,

        Medium = 2,

        High = 3,

        Critical = 4
    }
}
