namespace Quarevio.Server.Definitions;

/// <summary>
/// Describes which incident-based alerts belong to the IDs 6 to 8 (alert management types).
/// </summary>
public enum AlertManagementType
{
    /// <summary>
    /// Incident-based alert for high severity (e.g. for the remediation queue).
    /// </summary>
    HighSeverityIncident = 6,

    /// <summary>
    /// Incident-based alert for medium severity or higher (e.g. for the remediation queue).
    /// </summary>
    MediumOrHigherSeverityIncident = 7,

    /// <summary>
    /// Incident-based alert for low severity or higher (e.g. for the remediation queue).
    /// </summary>
    LowOrHigherSeverityIncident = 8,

    // Policy-mode and risk-event alerts hold the IDs below 6 (see PolicyModeExtensions, ThreatLevelExtensions).
    Block = 0,
    Notify = 1,
    Override = 2,
    LowRiskEvent = 3,
    MediumRiskEvent = 4,
    HighRiskEvent = 5,
}
