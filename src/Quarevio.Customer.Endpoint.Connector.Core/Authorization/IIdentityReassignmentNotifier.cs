namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

/// <summary>
/// Notifies when a 409 Conflict (identity reassigned) response is received from any service.
/// </summary>
public interface IIdentityReassignmentNotifier
{
	/// <summary>
	/// newIdentity may be empty when the server gave none.
	/// </summary>
	void NotifyIdentityReassigned(string newIdentity);
}
