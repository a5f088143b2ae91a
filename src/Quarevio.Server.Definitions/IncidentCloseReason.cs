/*
 * Reasons for closing an incident, numbered from 1, so 0 has no name.
 */
namespace Quarevio.Server.Definitions
{
    public enum IncidentCloseReason
    {
        Custom = 1,
        ActionTaken = 2,
        PersonalUse = 3,
        ApprovedActivity = 4,
        FalsePositive = 5
    }
}
