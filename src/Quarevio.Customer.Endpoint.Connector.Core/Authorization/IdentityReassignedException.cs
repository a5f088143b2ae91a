namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

/// <summary>
/// Raised when the server reassigned the identity of the endpoint.
/// Carries the new endpoint identity.
/// </summary>
public class IdentityReassignedException : Exception
{
    /// <summary>
    /// Never null as constructed, but possibly empty; the notifying retriever ignores empty
    /// identities.
    /// </summary>
    public string PcIdentity { get; }

    public IdentityReassignedException(string pcIdentity)
        : base($"Endpoint identity reassigned to {pcIdentity}.")
    {
        PcIdentity = pcIdentity;
    }
}
