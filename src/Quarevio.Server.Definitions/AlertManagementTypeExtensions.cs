namespace Quarevio.Server.Definitions;

/// <summary>
/// Provides extension methods for identifying alert types related to incident-based alerts in the remediation queue.
/// </summary>
public static class AlertManagementTypeExtensions
{
    /// <summary>
    /// Determines whether the specified <paramref name="alertManagementType"/> corresponds to a high, medium+, or low+ severity incident alert.
    /// </summary>
    public static bool IsIncidentBasedAlertType(this AlertManagementType alertManagementType)
    {
        // Exactly the three enum members (6, 7 and 8) count as incident-based. A new incident
        // member must be added both here and in ToMinimalIncidentSeverity, or the two methods
        // disagree.
        return alertManagementType is AlertManagementType.HighSeverityIncident or AlertManagementType.MediumOrHigherSeverityIncident or AlertManagementType.LowOrHigherSeverityIncident;
    }

    /// <summary>
    ///     Maps an <see cref="AlertManagementType" /> to the minimal incident severity required to match it.
    /// </summary>
    /// <param name="alertManagementType">The alert management condition.</param>
    /// <returns>The minimal <see cref="OcsfSeverity" /> that the condition requires.</returns>
    public static OcsfSeverity ToMinimalIncidentSeverity(this AlertManagementType alertManagementType) =>
        alertManagementType switch
        {
            AlertManagementType.HighSeverityIncident => OcsfSeverity.High,
            AlertManagementType.MediumOrHigherSeverityIncident => OcsfSeverity.Medium,
            AlertManagementType.LowOrHigherSeverityIncident => OcsfSeverity.Low,
            _ => throw new InvalidOperationException($"Unexpected alert management type={alertManagementType}")
        };
}
