namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

/// <summary>
/// No-op notifier for hosts that don't switch the endpoint identity at runtime.
/// </summary>
public sealed class NullIdentityReassignmentNotifier : IIdentityReassignmentNotifier
{
    /// <summary>
    /// Intentionally does nothing, so callers need no null checks.
    /// </summary>
    public void NotifyIdentityReassigned(string newIdentity)
    {
    }
}
