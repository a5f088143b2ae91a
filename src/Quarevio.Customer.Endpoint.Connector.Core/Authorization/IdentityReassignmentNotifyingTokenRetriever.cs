using Microsoft.Extensions.Logging;

namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

/// <summary>
/// Decorator around <see cref="ITokenRetriever"/> that pushes a server-side identity reassignment
/// to the host (via an <see cref="IIdentityReassignmentNotifier"/>) as soon as the token retrieval
/// raises <see cref="IdentityReassignedException"/>, then rethrows the exception.
/// </summary>
public class IdentityReassignmentNotifyingTokenRetriever : ITokenRetriever
{
    private readonly ITokenRetriever _tokenRetriever;
    private readonly IIdentityReassignmentNotifier _identityReassignmentNotifier;
    private readonly ILogger<IdentityReassignmentNotifyingTokenRetriever> _logger;

    public IdentityReassignmentNotifyingTokenRetriever(
        ITokenRetriever tokenRetriever,
        IIdentityReassignmentNotifier identityReassignmentNotifier,
        ILogger<IdentityReassignmentNotifyingTokenRetriever> logger)
    {
        _tokenRetriever = tokenRetriever;
        _identityReassignmentNotifier = identityReassignmentNotifier;
        _logger = logger;
    }

    /// <summary>
    /// Only a reassignment carrying a non-empty identity is reported; every exception still reaches
    /// the caller unchanged.
    /// </summary>
    public async Task<string> RetrieveTokenAsync(CancellationToken cancellationToken)
    {
        try
        {
            return await _tokenRetriever.RetrieveTokenAsync(cancellationToken);
        }
        catch (IdentityReassignedException e) when (!string.IsNullOrEmpty(e.PcIdentity))
        {
            // Push the reassignment to the host. Never let this notification mask the real exception.
            _logger.LogWarning("Pushing identity reassignment to the host, new identity={PcIdentity}", e.PcIdentity);
            try
            {
                _identityReassignmentNotifier.NotifyIdentityReassigned(e.PcIdentity);
            }
            catch (Exception notificationError)
            {
                _logger.LogError(notificationError, "Failed to push identity reassignment to the host, new identity={PcIdentity}", e.PcIdentity);
            }

            // The original exception is rethrown even when the notification fails.
            throw;
        }
    }

    public Task ResetTokenAsync() => _tokenRetriever.ResetTokenAsync();
}
