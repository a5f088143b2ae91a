/*
 * Reasons an incident was raised, grouped by the comments inside. The numbers stay fixed across
 * the groups.
 */
namespace Quarevio.Server.Definitions
{
    public enum IncidentReason
    {
        // filed-operator incidents
        ThreatLevel = 0,
        /// <summary>
        /// No member takes 2, so the numbering jumps to BlockedApplication 3.
        /// </summary>
        DataPolicyViolation = 1,

        // network-layer incidents
        BlockedApplication = 3,
        BlockedWebsite = 4,
        ExternalDevicePolicyViolation = 5,
        DynamicDlpThreshold = 6,
        PrivilegedAccess = 7,
        UnusualSensitiveDataActivity = 8,

        // data incidents (IncidentReasonExtensions.IsDataIncident)
        FileAction = 9,
        NetworkAction = 10
    }
}
