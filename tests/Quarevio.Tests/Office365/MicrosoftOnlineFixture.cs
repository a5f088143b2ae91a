using Quarevio.Office365.Authentication.Azure;
using Quarevio.Stubs.MicrosoftOnline;

namespace Quarevio.Tests.Office365;

/// <summary>
/// Starts the stand-in of Microsoft's identity platform and Graph and points 018 at it through its setting.
/// Tests that change who signs in or how long tokens live share it through the collection, one at a time.
/// </summary>
public sealed class MicrosoftOnlineFixture : IAsyncLifetime
{
    public MicrosoftOnlineStandIn StandIn { get; private set; }

    public async Task InitializeAsync()
    {
        StandIn = await MicrosoftOnlineStandIn.StartAsync();
        Environment.SetEnvironmentVariable(MicrosoftOnlineRoute.Setting, StandIn.Url);
    }

    public async Task DisposeAsync()
    {
        Environment.SetEnvironmentVariable(MicrosoftOnlineRoute.Setting, null);
        await StandIn.DisposeAsync();
    }

    /// <summary>Puts the browser back to an administrator who signs in, and tokens back to an hour.</summary>
    public void Reset()
    {
        StandIn.Identity.SignInAs = null;
        StandIn.Identity.CancelSignIn = false;
        StandIn.Identity.CloseBrowser = false;
        StandIn.Identity.TokenLifetime = TimeSpan.FromHours(1);
    }
}

[CollectionDefinition(Name)]
public sealed class MicrosoftOnlineCollection : ICollectionFixture<MicrosoftOnlineFixture>
{
    public const string Name = "MicrosoftOnline";
}
