/*
 * Checks that IdentityReassignmentNotifyingTokenRetriever lets an IdentityReassignedException from
 * the inner ITokenRetriever reach the caller with its identity unchanged. The inner retriever here
 * always throws. The notifier records each identity it is told about and can be set to throw after
 * recording, so the test shows that the host's failure does not replace the reassignment
 * exception.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;

namespace Quarevio.Tests.Connector;

/// <summary>J4: the token retriever decorator that tells the host about an identity reassignment.</summary>
public class IdentityReassignmentTests
{
    private sealed class Notifier(bool fail) : IIdentityReassignmentNotifier
    {
        public List<string> Identities { get; } = [];

        public void NotifyIdentityReassigned(string newIdentity)
        {
            // Records before the optional throw, so a failing host still counts as one
            // notification.
            Identities.Add(newIdentity);
            if (fail)
            {
                throw new InvalidOperationException("host gone");
            }
        }
    }

    private sealed class Reassigning(string newIdentity) : ITokenRetriever
    {
        public Task<string> RetrieveTokenAsync(CancellationToken cancellationToken) => throw new IdentityReassignedException(newIdentity);
        public Task ResetTokenAsync() => Task.CompletedTask;
    }

    [Theory]
    [InlineData("pc-7", true, 1)] // a failing host does not hide the reassignment
    [InlineData("", false, 0)]    // no new identity: nothing to tell the host
    public async Task Reassignment_is_rethrown_whatever_the_host_does(string newIdentity, bool hostFails, int notified)
    {
        var notifier = new Notifier(hostFails);
        var retriever = new IdentityReassignmentNotifyingTokenRetriever(new Reassigning(newIdentity), notifier,
            NullLogger<IdentityReassignmentNotifyingTokenRetriever>.Instance);

        var e = await Assert.ThrowsAsync<IdentityReassignedException>(() => retriever.RetrieveTokenAsync(CancellationToken.None));

        Assert.Equal(newIdentity, e.PcIdentity);
        // An empty identity gives a count of 0, so the decorator tells the host nothing in that
        // case but still rethrows.
        Assert.Equal(notified, notifier.Identities.Count);
    }
}
