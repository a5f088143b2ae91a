/*
 * Calls the Wrapper exports through unmanaged function pointers the way a native caller would.
 * Strings are pinned as UTF-16 pointers, and each export returns a pointer to an allocated result
 * structure whose string fields are read and then freed with Marshal.FreeHGlobal. Every call runs
 * on a thread-pool thread via Native. Tenant state in the shared fixture is reset per test and
 * then inspected through Tenant to check what the exports created, changed or deleted. The
 * fixture's identity switches simulate a cancelled sign-in, a closed browser and a
 * non-administrator user.
 */
using System.Runtime.InteropServices;
using Quarevio.Console.ManagedHelper;
using Quarevio.Console.ManagedHelper.Definitions;
using Quarevio.Office365.Authentication.Azure;
using Quarevio.Office365.Authentication.Credentials;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Stubs.MicrosoftOnline;
using Quarevio.Tests.Office365;

namespace Quarevio.Tests.Console;

/// <summary>
/// J6: the Microsoft 365 exports of 008 called as the native console calls them (unmanaged function pointers, UTF-16
/// strings, returned structures read and freed), against the stand-in of Microsoft's identity platform and Graph.
/// </summary>
[Collection(MicrosoftOnlineCollection.Name)]
public unsafe class ManagedHelperExportsTests
{
    private readonly MicrosoftOnlineFixture _f;
    private Tenant Tenant => _f.StandIn.Tenant;
    private string App => _f.StandIn.SignInAppId;

    public ManagedHelperExportsTests(MicrosoftOnlineFixture fixture)
    {
        _f = fixture;
        // The fixture is shared across the collection, so resetting here keeps each test from
        // seeing applications, users or sign-in switches left by another test.
        _f.Reset();
    }

    [Fact]
    public void TenantInformation_AndVerifiedDomains()
    {
        // Even with an empty tenant the export reports the fixture tenant, and that id is then
        // passed on to VerifiedDomains.
        var (result, tenantId, domain, displayName) = TenantInformation(App, "");
        var (domainsResult, domains) = VerifiedDomains(App, tenantId);

        Assert.Equal((M365Result.Ok, Tenant.Id, "contoso.onmicrosoft.com", "Contoso"), (result, tenantId, domain, displayName));
        Assert.Equal(M365Result.Ok, domainsResult);
        // The domains are sorted before comparing because the order the export returns is not part
        // of the check.
        Assert.Equal(new[] { "contoso.com", "contoso.onmicrosoft.com" }, domains.Order());
    }

    [Fact]
    public void Application_CreatedCheckedAndDeleted()
    {
        // The five ints are the flags exchangeAudit, exchangePolicies, auditLog, anyCleanup and
        // casb, and only auditLog is set here; an empty appId makes the export create a new
        // application.
        var (result, tenantId, appId, secret) = CreateCheckApplication(App, "", Tenant.Id, 0, 0, 1, 0, 0);
        var app = Tenant.Find("applications", "appId", appId);

        Assert.Equal((M365Result.Ok, Tenant.Id), (result, tenantId));
        Assert.StartsWith("Quarevio Application - ", (string)app["displayName"]);
        // SecretMatches compares the returned plain secret with what the tenant stores for that
        // application.
        Assert.True(Tenant.SecretMatches(app, secret));
        // What the console hands on is what the connector signs in with: an app-only token carrying the granted roles.
        var token = new AzureTokenProvider(new AzureAuthenticator(), new AzureAppCredentials(tenantId, appId, secret))
            .GetTokenAsync(tenantId, KnownPermissions.RequiredRolesUserMapping).GetAwaiter().GetResult();
        Assert.NotNull(token.AccessToken);

        // Checking the existing application keeps it and adds a new secret.
        var (checkResult, _, checkedAppId, newSecret) = CreateCheckApplication(App, appId, Tenant.Id, 0, 0, 1, 0, 0);
        Assert.Equal((M365Result.Ok, appId), (checkResult, checkedAppId));
        Assert.NotEqual(secret, newSecret);
        Assert.True(Tenant.SecretMatches(app, newSecret));
        // Only one application with this appId exists after the check, so checking added a secret
        // without creating a duplicate.
        Assert.Single(Tenant.List("applications"), a => (string)a["appId"] == appId);

        Assert.Equal(M365Result.Ok, DeleteApplication(App, appId));
        Assert.Null(Tenant.Find("applications", "appId", appId));
        Assert.Null(Tenant.Find("servicePrincipals", "appId", appId));
        // A second delete finds nothing and returns ElementNotFound rather than Ok.
        Assert.Equal(M365Result.ElementNotFound, DeleteApplication(App, appId));
    }

    [Theory]
    [InlineData(2, -1, 0, 0, 0, "", false)]
    [InlineData(0, 0, 1, 0, 0, "ActivityFeed.Read User.ReadWrite.All", false)]
    [InlineData(1, 0, 0, 0, 0, "ActivityFeed.Read Exchange.ManageAsApp Mail.Read User.ReadWrite.All", true)]
    [InlineData(0, 1, 0, 0, 0, "ActivityFeed.Read Exchange.ManageAsApp Group.ReadWrite.All Mail.Read User.ReadWrite.All", true)]
    [InlineData(0, 0, 0, 1, 0, "Exchange.ManageAsApp Group.ReadWrite.All", true)]
    [InlineData(1, 1, 1, 0, 1, "ActivityFeed.Read User.ReadWrite.All", false)]
    [InlineData(1, 1, 1, 1, 1, "ActivityFeed.Read Exchange.ManageAsApp Group.ReadWrite.All User.ReadWrite.All", true)]
    public void CreateCheckApplication_GrantsWhatTheFlagsAsk(int exchangeAudit, int exchangePolicies, int auditLog, int anyCleanup, int casb, string roles, bool exchangeAdministrator)
    {
        // A null appId pins to a null pointer, and the export then creates a new application just
        // as it does for an empty one.
        var (result, _, appId, _) = CreateCheckApplication(App, null, Tenant.Id, exchangeAudit, exchangePolicies, auditLog, anyCleanup, casb);
        var sp = (string)Tenant.Find("servicePrincipals", "appId", appId)["id"];

        Assert.Equal(M365Result.Ok, result);
        // Gathers the roles granted to the new service principal on every resource service
        // principal, sorted and space-joined; the first row shows that values such as 2 and -1
        // grant nothing, so a flag counts as set only when it is 1.
        Assert.Equal(roles, string.Join(' ', Tenant.List("servicePrincipals").SelectMany(r => Tenant.AssignedRoles(sp, r)).Order()));
        Assert.Equal(exchangeAdministrator, Tenant.HasRole(sp, Tenant.ExchangeAdministratorTemplateId));
    }

    [Fact]
    public void ServiceAccount_CreatedCheckedAndDeleted()
    {
        var (result, tenantId, name, password) = CreateCheckServiceAccount(App, "", Tenant.Id);
        var user = Tenant.Find("users", "userPrincipalName", name);

        Assert.Equal((M365Result.Ok, Tenant.Id), (result, tenantId));
        // The tenant keeps the password under _password, which lets the test compare it with the
        // one the export returned.
        Assert.Equal(password, (string)user["_password"]);
        Assert.True(Tenant.HasRole((string)user["id"], Tenant.ExchangeAdministratorTemplateId));

        var (checkResult, _, checkedName, newPassword) = CreateCheckServiceAccount(App, name, Tenant.Id);
        Assert.Equal((M365Result.Ok, name), (checkResult, checkedName));
        // Checking an existing account leaves the tenant's stored password equal to the new one
        // returned, so the check resets the password.
        Assert.Equal(newPassword, (string)user["_password"]);

        Assert.Equal(M365Result.Ok, DeleteUser(App, name));
        Assert.Null(Tenant.Find("users", "userPrincipalName", name));
        Assert.Equal(M365Result.ElementNotFound, DeleteUser(App, name));
    }

    [Fact]
    public void CanceledSignIn_IsUserCancelRequest_AndTheNextCallSignsInAgain()
    {
        // The identity switches stay on until cleared, so each is turned off right after the one
        // call it is meant to affect.
        _f.StandIn.Identity.CancelSignIn = true;
        // A tenant given by domain never matches a kept token, so the call signs in.
        var canceled = TenantInformation(App, "contoso.com");
        _f.StandIn.Identity.CancelSignIn = false;

        // A cancelled sign-in returns UserCancelRequest with all three strings null; the next call
        // succeeds, so the cancellation leaves nothing behind.
        Assert.Equal((M365Result.UserCancelRequest, null, null, null), canceled);
        Assert.Equal(M365Result.Ok, TenantInformation(App, "").Result);

        // Closing the sign-in window cancels too.
        _f.StandIn.Identity.CloseBrowser = true;
        // The tenant is given as a domain here too, so this call signs in again instead of reusing
        // a token.
        Assert.Equal((M365Result.UserCancelRequest, null, null, null), CreateCheckApplication(App, "", "contoso.com", 1, 0, 0, 0, 0));
        _f.StandIn.Identity.CloseBrowser = false;
    }

    [Fact]
    public void NonAdministrator_IsInsufficientPermissionsUser()
    {
        // The administrator's consent lets the ordinary user sign in; Graph then refuses the writes.
        Assert.Equal(M365Result.Ok, TenantInformation(App, "contoso.com").Result);
        _f.StandIn.Identity.SignInAs = "user@contoso.com";

        // A refused write maps to InsufficientPermissionsUser with null strings, and the admin
        // user still exists afterwards, so the refused delete changed nothing.
        Assert.Equal((M365Result.InsufficientPermissionsUser, null, null, null), CreateCheckApplication(App, "", "contoso.com", 1, 1, 1, 1, 0));
        Assert.Equal(M365Result.InsufficientPermissionsUser, DeleteUser(App, "admin@contoso.com"));
        Assert.NotNull(Tenant.Find("users", "userPrincipalName", "admin@contoso.com"));
    }

    [Fact]
    public void UnknownApplication_IsOtherErrorToCheck_AndElementNotFoundToDelete()
    {
        var unknown = Guid.NewGuid().ToString();
        var applications = Tenant.List("applications").Count();

        // An unknown appId is OtherError for create-or-check but ElementNotFound for delete, and
        // neither call adds an application.
        Assert.Equal((M365Result.OtherError, null, null, null), CreateCheckApplication(App, unknown, Tenant.Id, 1, 0, 0, 0, 0));
        Assert.Equal(M365Result.ElementNotFound, DeleteApplication(App, unknown));
        Assert.Equal(applications, Tenant.List("applications").Count());
    }

    // ---- the native console's part: call through unmanaged function pointers on a thread of its own, read, free ----

    private static T Native<T>(Func<T> call) => Task.Run(call).GetAwaiter().GetResult();

    /// <summary>
    /// Each returned string pointer must be taken exactly once because it is freed here; a zero
    /// pointer reads as null, which is where the nulls in the failure tuples come from.
    /// </summary>
    private static string Take(IntPtr p)
    {
        var s = Marshal.PtrToStringUni(p);
        Marshal.FreeHGlobal(p);
        return s;
    }

    /// <summary>
    /// Only the structure's own block is freed here; the string and array pointers copied out of it
    /// stay valid until Take frees them.
    /// </summary>
    private static T TakeStructure<T>(IntPtr p) where T : struct
    {
        Assert.NotEqual(IntPtr.Zero, p);
        var data = Marshal.PtrToStructure<T>(p);
        Marshal.FreeHGlobal(p);
        return data;
    }

    /// <summary>
    /// The strings stay pinned only while the export runs, and fixed hands it null-terminated
    /// pointers to their characters.
    /// </summary>
    private static (M365Result Result, string TenantId, string Domain, string DisplayName) TenantInformation(string app, string tenant) => Native(() =>
    {
        delegate* unmanaged<IntPtr, IntPtr, IntPtr> export = &Wrapper.GetTenantInformation;
        fixed (char* a = app, t = tenant)
        {
            var d = TakeStructure<TenantDetailsData>(export((IntPtr)a, (IntPtr)t));
            return (d.Result, Take(d.TenantIdPtr), Take(d.TenantDomainPtr), Take(d.TenantIdDisplayNamePtr));
        }
    });

    private static (M365Result Result, string[] Domains) VerifiedDomains(string app, string tenant) => Native(() =>
    {
        delegate* unmanaged<IntPtr, IntPtr, IntPtr> export = &Wrapper.GetTenantVerifiedDomains;
        fixed (char* a = app, t = tenant)
        {
            var d = TakeStructure<VerifiedDomainsData>(export((IntPtr)a, (IntPtr)t));
            // Domains points to an array of Count string pointers: slot i is read at i *
            // IntPtr.Size and taken, and the array block itself is freed afterwards if there is
            // one.
            var domains = Enumerable.Range(0, (int)d.Count).Select(i => Take(Marshal.ReadIntPtr(d.Domains, i * IntPtr.Size))).ToArray();
            if (d.Domains != IntPtr.Zero) Marshal.FreeHGlobal(d.Domains);
            return (d.Result, domains);
        }
    });

    private static (M365Result Result, string TenantId, string AppId, string Secret) CreateCheckApplication(string app, string appId, string tenant,
        int exchangeAudit, int exchangePolicies, int auditLog, int anyCleanup, int casb) => Native(() =>
    {
        // The function pointer type must match the export's signature: three string pointers and
        // five int flags in, a structure pointer out.
        delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, int, int, int, int, IntPtr> export = &Wrapper.CreateCheckApplication;
        fixed (char* a = app, id = appId, t = tenant)
        {
            var d = TakeStructure<ApplicationCredentialsData>(export((IntPtr)a, (IntPtr)id, (IntPtr)t, exchangeAudit, exchangePolicies, auditLog, anyCleanup, casb));
            return (d.Result, Take(d.TenantIdPtr), Take(d.AppIdPtr), Take(d.ClientSecretPtr));
        }
    });

    private static (M365Result Result, string TenantId, string Name, string Password) CreateCheckServiceAccount(string app, string upn, string tenant) => Native(() =>
    {
        delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr> export = &Wrapper.CreateCheckServiceAccount;
        fixed (char* a = app, u = upn, t = tenant)
        {
            var d = TakeStructure<ServiceAccountData>(export((IntPtr)a, (IntPtr)u, (IntPtr)t));
            return (d.Result, Take(d.TenantIdPtr), Take(d.NamePtr), Take(d.PasswordPtr));
        }
    });

    private static M365Result DeleteApplication(string app, string appId) => Native(() =>
    {
        delegate* unmanaged<IntPtr, IntPtr, int> export = &Wrapper.DeleteApplication;
        // The delete exports return the M365Result code directly as an int, so there is no
        // structure to free.
        fixed (char* a = app, id = appId) return (M365Result)export((IntPtr)a, (IntPtr)id);
    });

    private static M365Result DeleteUser(string app, string upn) => Native(() =>
    {
        delegate* unmanaged<IntPtr, IntPtr, int> export = &Wrapper.DeleteUser;
        fixed (char* a = app, u = upn) return (M365Result)export((IntPtr)a, (IntPtr)u);
    });
}
