using Microsoft.Extensions.DependencyInjection;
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

    [Fact]
    public async Task Reassignment_from_the_server_reaches_the_host_and_the_caller()
    {
        using var server = new StandInManagementServer();
        server.Server.ReassignDevice("pc-1", "pc-7");
        var notifier = new Notifier(fail: false);
        var retriever = new IdentityReassignmentNotifyingTokenRetriever(server.Services.GetRequiredService<ITokenRetriever>(), notifier,
            NullLogger<IdentityReassignmentNotifyingTokenRetriever>.Instance);

        var e = await Assert.ThrowsAsync<IdentityReassignedException>(() => retriever.RetrieveTokenAsync(CancellationToken.None));

        Assert.Equal("pc-7", e.PcIdentity);
        Assert.Equal(["pc-7"], notifier.Identities);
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
        Assert.Equal(notified, notifier.Identities.Count);
    }
}
