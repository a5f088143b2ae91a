/*
 * Covers the interactive, delegated sign-in through DelegatedAzureTokenProvider and the Graph
 * operations built on it through GraphClientProvider. It also covers the bearer-token request
 * factory and the service-account password generator. Each failure is driven by setting one of the
 * fixture's sign-in switches before the call: cancel, close the window, or sign in as another
 * user. The constructor's Reset restores the defaults for the next test.
 */
using System.Net;
using Microsoft.Identity.Client;
using Quarevio.Office365.Authentication.Azure;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Graph;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Office365.Authentication.Utility;
using Quarevio.Office365.Common.Utility;
using Quarevio.Stubs.MicrosoftOnline;
using Quarevio.Utility.Extensions;

namespace Quarevio.Tests.Office365;

/// <summary>
/// The delegated (interactive) sign-in and the Graph work done with it: tenant details, verified domains and the
/// service account; the 019 request factory (J8) and the password generator (J32).
/// </summary>
[Collection(MicrosoftOnlineCollection.Name)]
public class DelegatedGraphTests
{
    private readonly MicrosoftOnlineFixture _f;
    private Tenant Tenant => _f.StandIn.Tenant;

    public DelegatedGraphTests(MicrosoftOnlineFixture fixture)
    {
        _f = fixture;
        _f.Reset();
    }

    /// <summary>
    /// Wraps a new delegated provider for the fixture's sign-in application in a
    /// GraphClientProvider.
    /// </summary>
    private GraphClientProvider NewProvider() => new(new DelegatedAzureTokenProvider(_f.StandIn.SignInAppId));

    [Fact]
    public async Task DelegatedSignIn_GivesUserTokenWithScope_AndReusesIt()
    {
        var provider = new DelegatedAzureTokenProvider(_f.StandIn.SignInAppId);

        // The first call passes a null tenant, so the tenant comes from the signed-in account. The
        // second call names the tenant and is served from the cache.
        var token = await provider.GetTokenAsync(null, KnownPermissions.RequiredScopeAccessAsUser);
        var issued = _f.StandIn.Identity.IssuedTokens;
        var again = await provider.GetTokenAsync(Tenant.Id, KnownPermissions.RequiredScopeAccessAsUser);

        Assert.Equal(Tenant.Id, token.ParseTenantId());
        // A delegated token carries a user principal name, so a domain can be parsed from it,
        // unlike an app-only token.
        Assert.Equal("contoso.com", token.ParseDomainfromUPN());
        Assert.Same(token, again);
        Assert.Equal(issued, _f.StandIn.Identity.IssuedTokens);
        // A permission the delegated token does not carry is refused with
        // MissingPermissionsAuthenticationException.
        await Assert.ThrowsAsync<MissingPermissionsAuthenticationException>(
            () => new DelegatedAzureTokenProvider(_f.StandIn.SignInAppId).GetTokenAsync(null, new[] { KnownPermissions.ReadWriteAzureUsers }));
    }

    [Fact]
    public async Task TenantDetails_CanceledSignIn()
    {
        // Declining consent (access_denied) cancels the domains; closing the window cancels the tenant details.
        _f.StandIn.Identity.CancelSignIn = true;
        await Assert.ThrowsAsync<CanceledAuthenticationException>(() => TenantDetails.TenantVerifiedDomains(NewProvider()));

        // Reset between the two cases leaves only CloseBrowser active for the second call.
        _f.Reset();
        _f.StandIn.Identity.CloseBrowser = true;
        await Assert.ThrowsAsync<CanceledAuthenticationException>(() => TenantDetails.TenantDisplayAsync(NewProvider()));
    }

    [Fact]
    public async Task ServiceAccount_ByNonAdministrator_IsInsufficientPrivileges()
    {
        // The administrator's earlier consent lets an ordinary user sign in; Graph then refuses the writes.
        await new DelegatedAzureTokenProvider(_f.StandIn.SignInAppId).GetTokenAsync(null, KnownPermissions.RequiredScopeAccessAsUser);
        // The earlier call ran as the default administrator; from here the browser signs in as an
        // ordinary user.
        _f.StandIn.Identity.SignInAs = "user@contoso.com";

        await Assert.ThrowsAsync<InsufficientPrivilegesAuthenticationException>(() => ServiceAccount.CreateCheckAsync(NewProvider()));
    }

    [Fact]
    public async Task HttpRequestFactory_SendsBearerToken()
    {
        var token = await new DelegatedAzureTokenProvider(_f.StandIn.SignInAppId).GetTokenAsync(null, KnownPermissions.RequiredScopeAccessAsUser);
        var factory = new HttpRequestFactory();

        // The organization endpoint returns the tenant, so finding its id in the body shows the
        // bearer token was accepted.
        using var response = (HttpWebResponse)await factory.Create(new Uri(_f.StandIn.Url + "/v1.0/organization"), "GET", token.AccessToken).GetResponseAsync();
        using var reader = new StreamReader(response.GetResponseStream());
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains(Tenant.Id, await reader.ReadToEndAsync());

        // A token the service rejects makes GetResponseAsync throw WebException, and its response
        // carries status 401.
        var ex = await Assert.ThrowsAsync<WebException>(() => factory.Create(new Uri(_f.StandIn.Url + "/v1.0/organization"), "GET", "expired").GetResponseAsync());
        Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)ex.Response).StatusCode);
    }

    [Fact]
    public void StrongOffice365Password()
    {
        var password = ServiceAccount.GenerateStrongOffice365Password().ToUnsecureString();

        // The checks are a length of 200 to 256, no '@', and at least one upper-case letter,
        // lower-case letter, digit and non-alphanumeric character.
        Assert.InRange(password.Length, 200, 256);
        Assert.DoesNotContain('@', password);
        Assert.Contains(password, char.IsUpper);
        Assert.Contains(password, char.IsLower);
        Assert.Contains(password, char.IsDigit);
        Assert.Contains(password, c => !char.IsLetterOrDigit(c));
    }
}
