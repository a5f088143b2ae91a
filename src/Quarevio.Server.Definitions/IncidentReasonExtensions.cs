namespace Quarevio.Server.Definitions;

/// <summary>
/// Groups incident reasons into data incidents and blocked-activity incidents. A reason can be in
/// neither group.
/// </summary>
public static class IncidentReasonExtensions
{
    /// <summary>
    /// Determines whether the specified reason type is associated with a data incident.
    /// </summary>
    public static bool IsDataIncident(this IncidentReason reason)
    {
        // Only file and network actions count as data incidents.
        return reason is IncidentReason.FileAction or IncidentReason.NetworkAction ;
    }

    /// <summary>
    /// Determines whether the specified reason type is associated with a blocked application or website incident.
    /// </summary>
    public static bool IsBlockedActivityIncident(this IncidentReason reason)
    {
        // Blocked websites and applications are kept apart from data incidents.
        return reason is IncidentReason.BlockedWebsite or IncidentReason.BlockedApplication;
    }
}
