/*
 * Drives AzureTokenProvider against the fixture's identity service to check app-only tokens. The
 * tests cover the roles a token carries, reuse of a cached token, renewal of one close to expiry,
 * and refusal without caching when required roles are missing. NewApp registers an application in
 * the fixture's tenant, grants it the given Graph app roles and adds a secret, then returns
 * credentials for that application. Comparing IssuedTokens before and after a call shows whether
 * the provider went back to the service.
 */
using Microsoft.Identity.Client;
using Quarevio.Office365.Authentication.Azure;
using Quarevio.Office365.Authentication.Credentials;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Office365.Authentication.Utility;
using Quarevio.Stubs.MicrosoftOnline;

namespace Quarevio.Tests.Office365;

/// <summary>J7: app-only tokens with the permission check and the cache.</summary>
[Collection(MicrosoftOnlineCollection.Name)]
public class AzureTokenProviderTests
{
    private readonly MicrosoftOnlineFixture _f;
    private Tenant Tenant => _f.StandIn.Tenant;

    public AzureTokenProviderTests(MicrosoftOnlineFixture fixture)
    {
        _f = fixture;
        // Reset clears sign-in switches and token lifetime that earlier tests in the collection
        // may have changed.
        _f.Reset();
    }

    private AzureAppCredentials NewApp(params string[] graphRoles)
    {
        var app = Tenant.AddApplication("Quarevio Application - test");
        foreach (var role in graphRoles) Tenant.GrantAppRole(app, Tenant.GraphAppId, role);
        var secret = (string)Tenant.AddPassword((string)app["id"], null)["secretText"];
        return new AzureAppCredentials(Tenant.Id, (string)app["appId"], secret);
    }

    [Fact]
    public async Task AppToken_CarriesGrantedRoles_AndIsCached()
    {
        var credentials = NewApp("User.ReadWrite.All", "Mail.Read");
        using var provider = new AzureTokenProvider(new AzureAuthenticator(), credentials);

        var token = await provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredRolesUserMapping);
        // This snapshot is taken after the first call; if it is unchanged after the second call,
        // no new token was issued.
        var issued = _f.StandIn.Identity.IssuedTokens;
        var again = await provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredRolesUserMapping);

        Assert.Equal(Tenant.Id, token.ParseTenantId());
        Assert.Equal("https://graph.microsoft.com", token.GetResource());
        // An app-only token has no user principal, so no domain can be read from it.
        Assert.Null(token.ParseDomainfromUPN());
        Assert.True(token.VerifyPermissions(new[] { KnownPermissions.ReadWriteAzureUsers, KnownPermissions.ReadMail }));
        // The second call returns the same instance, not just an equal token, so it came from the
        // cache.
        Assert.Same(token, again);
        Assert.Equal(issued, _f.StandIn.Identity.IssuedTokens);
    }

    [Fact]
    public async Task AppToken_ExpiringWithinSafetyMargin_IsRenewed()
    {
        // A four-minute lifetime falls within the provider's renewal margin, so the second call
        // fetches a new token before the first one expires.
        _f.StandIn.Identity.TokenLifetime = TimeSpan.FromMinutes(4);
        using var provider = new AzureTokenProvider(new AzureAuthenticator(), NewApp("Mail.Read"));

        var first = await provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredRolesMailLogs);
        var second = await provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredRolesMailLogs);

        Assert.NotEqual(first.AccessToken, second.AccessToken);
    }

    [Fact]
    public async Task AppToken_LackingPermission_IsRefused_AndNotCached()
    {
        var credentials = NewApp("User.Read.All");
        using var provider = new AzureTokenProvider(new AzureAuthenticator(), credentials);

        await Assert.ThrowsAsync<MissingPermissionsAuthenticationException>(
            () => provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredRolesUserMapping));

        // Granting the missing role afterwards lets the same provider succeed, which shows the
        // refused token was not cached.
        Tenant.GrantAppRole(Tenant.Find("applications", "appId", credentials.ClientId), Tenant.GraphAppId, "User.ReadWrite.All");
        var token = await provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredRolesUserMapping);
        Assert.True(token.VerifyPermissions(KnownPermissions.RequiredRolesUserMapping));
    }

    [Fact]
    public async Task AppToken_RequestErrors()
    {
        var credentials = NewApp("User.ReadWrite.All");
        using var provider = new AzureTokenProvider(new AzureAuthenticator(), credentials);

        await Assert.ThrowsAsync<UnknownTenantAuthenticationException>(
            () => provider.GetTokenAsync(Guid.NewGuid().ToString(), KnownPermissions.RequiredRolesUserMapping));
        // Requesting AllRequiredRoles in one call is refused with
        // DifferentResourcesAuthenticationException.
        await Assert.ThrowsAsync<DifferentResourcesAuthenticationException>(
            () => provider.GetTokenAsync(Tenant.Id, KnownPermissions.AllRequiredRoles));
        // A rejected secret is a service error and reaches the caller unchanged.
        var wrongSecret = new AzureAppCredentials(Tenant.Id, credentials.ClientId, "not-the-secret");
        var ex = await Assert.ThrowsAsync<MsalServiceException>(
            () => new AzureAuthenticator().AuthenticateAppAsync(Tenant.Id, "https://graph.microsoft.com", wrongSecret));
        // invalid_client is the OAuth error code for failed client authentication.
        Assert.Equal("invalid_client", ex.ErrorCode);
    }
}
