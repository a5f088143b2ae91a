/*
 * Exposes Microsoft 365 tenant, application and service-account operations to native code as
 * unmanaged entry points. Each entry point reads its arguments as UTF-16 strings from raw
 * pointers, runs the async operation synchronously through one shared, lazily built Graph client
 * provider, and maps the exception types it catches to M365Result codes. Struct results are copied
 * into freshly allocated HGlobal memory, and the strings they point to are allocated the same way;
 * none of this memory is freed here. Every failure path discards the shared provider so the next
 * call builds a new one, while successful calls keep reusing it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Collections.Generic;
using Quarevio.Console.ManagedHelper.Definitions;
using Quarevio.Logging;
using Quarevio.Office365.ActiveDirectory.Utility;
using Quarevio.Office365.Authentication.Azure;
using Quarevio.Office365.Authentication.Credentials;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Graph;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Office365.Authentication.Utility;
using Quarevio.STEventConnectorManaged;
using Quarevio.Utility.Extensions;
using DebugModule = Quarevio.Definitions.Logging.DebugModule;

namespace Quarevio.Console.ManagedHelper;

public static class Wrapper
{
    /// <summary>
    /// The timeout is armed once, when the provider is built, so every call that reuses that
    /// provider shares one deadline counted from its creation, not a fresh 120 seconds per call.
    /// </summary>
    static TimeSpan _authenticationTimeout = TimeSpan.FromSeconds(120);
    /// <summary>
    /// Shared by all entry points; set only by GraphProvider and cleared only by
    /// ResetGraphProvider.
    /// </summary>
    static IGraphClientProvider _graphProvider = null;
    /// <summary>
    /// Owns the token handed to the token provider and is disposed together with it on reset.
    /// </summary>
    static CancellationTokenSource _ctSource = null;
    /// <summary>
    /// Builds the provider only when none exists, so authenticationAppId matters only on that first
    /// call; later calls with a different id still get the existing provider until a reset.
    /// </summary>
    static IGraphClientProvider GraphProvider(string authenticationAppId)
    {
        if (_graphProvider == null)
        {
            _ctSource = new CancellationTokenSource();
            _ctSource.CancelAfter(_authenticationTimeout);
            _graphProvider = new GraphClientProvider(new DelegatedAzureTokenProvider(authenticationAppId, _ctSource.Token));
        }

        return _graphProvider;
    }

    /// <summary>
    /// Disposes the cancellation source and clears both fields so the next GraphProvider call
    /// creates a new provider with a new 120-second token.
    /// </summary>
    static void ResetGraphProvider()
    {
        _ctSource?.Dispose();
        _ctSource = null;
        _graphProvider = null;
    }
        
    [UnmanagedCallersOnly]
    public static IntPtr GetTenantInformation(IntPtr authenticationAppIdPtr, IntPtr tenantIdPtr)
    {
        // Native code may enter through any export first, so each one creates the logger when none
        // exists yet.
        Logger.Instance ??= new STDebugLogger(DebugModule.CConsole);

        TenantDetailsData result = new()
        {
            Result = M365Result.Ok,
            TenantIdPtr = IntPtr.Zero,
            TenantDomainPtr = IntPtr.Zero,
            TenantIdDisplayNamePtr = IntPtr.Zero
        };

        try
        {
            var authenticationAppId = Marshal.PtrToStringUni(authenticationAppIdPtr);
            var tenantId = Marshal.PtrToStringUni(tenantIdPtr);
            // A zero pointer gives null from PtrToStringUni, and an empty string is turned into
            // null too, so both reach the lookup the same way.
            if (string.IsNullOrEmpty(tenantId))
                tenantId = null;

            // GetAwaiter().GetResult() blocks the native caller's thread and rethrows the task's
            // own exception instead of an AggregateException, which is what lets the typed catch
            // blocks below match it.
            var (tenantIdout, domain, displayName) = TenantDetails.TenantDisplayAsync(GraphProvider(authenticationAppId), tenantId).GetAwaiter().GetResult();

            result.TenantIdPtr = Marshal.StringToHGlobalUni(tenantIdout);
            result.TenantDomainPtr = Marshal.StringToHGlobalUni(domain);
            result.TenantIdDisplayNamePtr = Marshal.StringToHGlobalUni(displayName);

            Logger.Instance.Information($"Tenant information has been successfully get. Tenant id: {tenantIdout}, tenant domain: {domain}, Tenant display name: {displayName}");
        }
        catch (CanceledAuthenticationException canEx)
        {
            // Cancellation maps to UserCancelRequest, and the provider is dropped so the next call
            // starts with a new one.
            Logger.Instance.Error(canEx);
            result.Result = M365Result.UserCancelRequest;
            ResetGraphProvider();
        }
        catch (InsufficientPrivilegesAuthenticationException insEx)
        {
            Logger.Instance.Error(insEx);
            result.Result = M365Result.InsufficientPermissionsUser;
            ResetGraphProvider();
        }
        catch (Exception ex)
        {
            // Anything not caught by the two specific handlers above becomes OtherError.
            Logger.Instance.Error(ex);
            result.Result = M365Result.OtherError;
            ResetGraphProvider();
        }

        try
        {
            // The struct is marshalled even after a failure, so the caller always gets a Result to
            // inspect; IntPtr.Zero comes back only when this marshalling itself fails, and the
            // caller must check for it first.
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(result));
            // The block was just allocated and holds nothing, so there are no old contents to
            // release.
            Marshal.StructureToPtr(result, ptr, false);
            return ptr;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(DebugModule.CConsole, "Marshalling of tenant information has failed", ex);
            return IntPtr.Zero;
        }
    }

    [UnmanagedCallersOnly]
    public static IntPtr CreateCheckApplication(IntPtr authenticationAppIdPtr, IntPtr appIdPtr, IntPtr tenantIdPtr, int exchangeAuditInt, int exchangePoliciesInt, int auditlogInt, int anyCleanupInt, int casbEnabledInt)
    {
        Logger.Instance ??= new STDebugLogger(DebugModule.CConsole);

        ApplicationCredentialsData result = new()
        {
            Result = M365Result.Ok,
            TenantIdPtr = IntPtr.Zero,
            AppIdPtr = IntPtr.Zero,
            ClientSecretPtr = IntPtr.Zero,
        };

        try
        {
            var authenticationAppId = Marshal.PtrToStringUni(authenticationAppIdPtr);
            var appId = Marshal.PtrToStringUni(appIdPtr);
            var tenantId = Marshal.PtrToStringUni(tenantIdPtr);
            if (string.IsNullOrEmpty(tenantId))
                tenantId = null;
            if (string.IsNullOrEmpty(appId))
                appId = null;

            // Only exactly 1 counts as true; any other value, such as 2 or -1, counts as false.
            bool exchangeAuditCheck = exchangeAuditInt == 1;
            bool exchangePoliciesCheck = exchangePoliciesInt == 1;
            bool auditLogCheck = auditlogInt == 1;
            bool anyCleanupCheck = anyCleanupInt == 1;
            bool casbEnabled = casbEnabledInt == 1;

            // Both the create call and the permission update below go through this same provider
            // instance.
            var provider = GraphProvider(authenticationAppId);
            var credentials = ApplicationManager.CreateCheckApplicationAsync(provider, appId, tenantId).GetAwaiter().GetResult();


            List<Permission> permissions = new List<Permission>();
            List<string> additionalRoles = new List<string>();
            // In CASB mode the exchange and audit flags are ignored; for example, with casb=1 and
            // cleanup=1 the list is users, audit log, groups and Exchange manage-as-app, plus the
            // Exchange admin role.
            if(casbEnabled)
            {
                permissions.Add(KnownPermissions.ReadWriteAzureUsers);
                permissions.Add(KnownPermissions.ReadAuditLog);
                if (anyCleanupCheck)
                {
                    permissions.Add(KnownPermissions.ReadWriteAzureGroups);
                    permissions.Add(KnownPermissions.ExchangeManageAsApp);
                    additionalRoles.Add(KnownDirectoryRoles.ExchangeAdminRoleTemplateId);
                }
            }
            else
            {
                // Worked cases: audit log alone gives users and audit log; Exchange audit alone
                // adds mail and manage-as-app with the admin role but no groups; Exchange policies
                // alone gives all five permissions; no flag set passes two empty lists.
                if (exchangeAuditCheck || exchangePoliciesCheck || auditLogCheck)
                {
                    permissions.Add(KnownPermissions.ReadWriteAzureUsers);
                    permissions.Add(KnownPermissions.ReadAuditLog);
                }

                if (exchangeAuditCheck || exchangePoliciesCheck)
                {
                    permissions.Add(KnownPermissions.ReadMail);
                }
                        
                if (anyCleanupCheck || exchangePoliciesCheck)
                {
                    permissions.Add(KnownPermissions.ReadWriteAzureGroups);
                }
                if (anyCleanupCheck || exchangeAuditCheck || exchangePoliciesCheck)
                {
                    permissions.Add(KnownPermissions.ExchangeManageAsApp);
                    additionalRoles.Add(KnownDirectoryRoles.ExchangeAdminRoleTemplateId);
                }
                
            }

            // Permissions go to the ClientId returned by the create call, not to the input appId,
            // which may have been null.
            ApplicationManager.UpdatePermissionsAsync(provider, credentials.ClientId, permissions, additionalRoles).GetAwaiter().GetResult();

            result.TenantIdPtr = Marshal.StringToHGlobalUni(credentials.TenantId);
            result.AppIdPtr = Marshal.StringToHGlobalUni(credentials.ClientId);
            result.ClientSecretPtr = Marshal.StringToHGlobalUni(credentials.ClientSecret);

            // Only the permission names are logged; the client secret is never written out.
            Logger.Instance.Information($"Application has been successfully created: {credentials.ClientId}, tenant: {credentials.TenantId}, roles: {string.Join(", ", permissions.Select(x => x.Name))}");
        }
        catch (CanceledAuthenticationException canEx)
        {
            Logger.Instance.Error(canEx);
            result.Result = M365Result.UserCancelRequest;
            ResetGraphProvider();
        }
        catch (InsufficientPrivilegesAuthenticationException insEx)
        {
            Logger.Instance.Error(insEx);
            result.Result = M365Result.InsufficientPermissionsUser;
            ResetGraphProvider();
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex);
            result.Result = M365Result.OtherError;
            ResetGraphProvider();
        }

        try
        {
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(result));
            Marshal.StructureToPtr(result, ptr, false);
            return ptr;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(DebugModule.CConsole, "Marshalling of application information has failed", ex);
            return IntPtr.Zero;
        }
    }

    [UnmanagedCallersOnly]
    public static IntPtr CreateCheckServiceAccount(IntPtr authenticationAppIdPtr, IntPtr upnPtr, IntPtr tenantIdPtr)
    {
        Logger.Instance ??= new STDebugLogger(DebugModule.CConsole);

        ServiceAccountData result = new()
        {
            Result = M365Result.Ok,
            TenantIdPtr = IntPtr.Zero,
            NamePtr = IntPtr.Zero,
            PasswordPtr = IntPtr.Zero
        };

        try
        {
            var authenticationAppId = Marshal.PtrToStringUni(authenticationAppIdPtr);
            var upn = Marshal.PtrToStringUni(upnPtr);
            var tenantId = Marshal.PtrToStringUni(tenantIdPtr);
            if (string.IsNullOrEmpty(tenantId))
                tenantId = null;
            if (string.IsNullOrEmpty(upn))
                upn = null;

            var provider = GraphProvider(authenticationAppId);
            var credentials = ServiceAccount.CreateCheckAsync(provider, upn, tenantId).GetAwaiter().GetResult();

            result.TenantIdPtr = Marshal.StringToHGlobalUni(credentials.TenantName);
            result.NamePtr = Marshal.StringToHGlobalUni(credentials.UserName);
            // ToUnsecureString turns the password into a plain string so it can be copied into
            // unmanaged memory as UTF-16 text.
            result.PasswordPtr = Marshal.StringToHGlobalUni(credentials.Password.ToUnsecureString());

            Logger.Instance.Information($"User has been successfully created: {credentials.UserName}, tenant: {credentials.TenantName}");
        }
        catch (CanceledAuthenticationException canEx)
        {
            Logger.Instance.Error(canEx);
            result.Result = M365Result.UserCancelRequest;
            ResetGraphProvider();
        }
        catch (InsufficientPrivilegesAuthenticationException insEx)
        {
            Logger.Instance.Error(insEx);
            result.Result = M365Result.InsufficientPermissionsUser;
            ResetGraphProvider();
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex);
            result.Result = M365Result.OtherError;
            ResetGraphProvider();
        }

        try
        {
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(result));
            Marshal.StructureToPtr(result, ptr, false);
            return ptr;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(DebugModule.CConsole, "Marshalling of user information has failed", ex);
            return IntPtr.Zero;
        }
    }


    [UnmanagedCallersOnly]
    public static int DeleteApplication(IntPtr authenticationAppIdPtr, IntPtr appIdPtr)
    {
        Logger.Instance ??= new STDebugLogger(DebugModule.CConsole);

        try
        {
            var authenticationAppId = Marshal.PtrToStringUni(authenticationAppIdPtr);
            var appId = Marshal.PtrToStringUni(appIdPtr);

            var provider = GraphProvider(authenticationAppId);
            // A false result from the delete call is reported as ElementNotFound, not as an error,
            // and leaves the provider in place.
            if (!ApplicationManager.DeleteApplicationAsync(provider, appId).GetAwaiter().GetResult())
            {
                return (int)M365Result.ElementNotFound;
            }

            Logger.Instance.Information($"Application " + appId + " has been successfully deleted");
            return (int)M365Result.Ok;
        }
        catch (CanceledAuthenticationException canEx)
        {
            Logger.Instance.Error(canEx);
            ResetGraphProvider();
            return (int)M365Result.UserCancelRequest;
        }
        catch (InsufficientPrivilegesAuthenticationException insEx)
        {
            Logger.Instance.Error(insEx);
            ResetGraphProvider();
            return (int)M365Result.InsufficientPermissionsUser;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex);
            ResetGraphProvider();
            return (int)M365Result.OtherError;
        }
    }

    [UnmanagedCallersOnly]
    public static int DeleteUser(IntPtr authenticationAppIdPtr, IntPtr upnPtr)
    {
        Logger.Instance ??= new STDebugLogger(DebugModule.CConsole);

        try
        {
            var authenticationAppId = Marshal.PtrToStringUni(authenticationAppIdPtr);
            var upn = Marshal.PtrToStringUni(upnPtr);

            var provider = GraphProvider(authenticationAppId);
            if (!ServiceAccount.DeleteAsync(provider, upn).GetAwaiter().GetResult())
            {
                return (int)M365Result.ElementNotFound;
            }

            Logger.Instance.Information($"User " + upn + " has been successfully deleted");
            return (int)M365Result.Ok;
        }
        catch (CanceledAuthenticationException canEx)
        {
            Logger.Instance.Error(canEx);
            ResetGraphProvider();
            return (int)M365Result.UserCancelRequest;
        }
        catch (InsufficientPrivilegesAuthenticationException insEx)
        {
            Logger.Instance.Error(insEx);
            ResetGraphProvider();
            return (int)M365Result.InsufficientPermissionsUser;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex);
            ResetGraphProvider();
            return (int)M365Result.OtherError;
        }
    }

    [UnmanagedCallersOnly]
    public static IntPtr GetTenantVerifiedDomains(IntPtr authenticationAppIdPtr, IntPtr tenantIdPtr)
    {
        Logger.Instance ??= new STDebugLogger(DebugModule.CConsole);

        VerifiedDomainsData result = new()
        {
            Result = M365Result.Ok,
            Domains = IntPtr.Zero,
            Count = 0
        };

        try
        {
            var authenticationAppId = Marshal.PtrToStringUni(authenticationAppIdPtr);
            var tenantId = Marshal.PtrToStringUni(tenantIdPtr);
            if (string.IsNullOrEmpty(tenantId))
                tenantId = null;

            // The returned sequence is enumerated more than once, by MarshallDomains and by the
            // log line below.
            var domains = TenantDetails.TenantVerifiedDomains(GraphProvider(authenticationAppId), tenantId).GetAwaiter().GetResult();

            var (domainsPtr, resultCount) = MarshallDomains(domains);

            result.Domains = domainsPtr;
            result.Count = resultCount;

            // The logged tenant id is the normalized value, so it shows empty when the caller
            // passed none.
            Logger.Instance.Information($"Tenant verified domains has been successfully get: {string.Join(",", domains)}. Tenant id: {tenantId}");
        }
        catch (CanceledAuthenticationException canEx)
        {
            Logger.Instance.Error(canEx);
            result.Result = M365Result.UserCancelRequest;
            ResetGraphProvider();
        }
        catch (InsufficientPrivilegesAuthenticationException insEx)
        {
            Logger.Instance.Error(insEx);
            result.Result = M365Result.InsufficientPermissionsUser;
            ResetGraphProvider();
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex);
            result.Result = M365Result.OtherError;
            ResetGraphProvider();
        }

        try
        {
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(result));
            Marshal.StructureToPtr(result, ptr, false);
            return ptr;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(DebugModule.CConsole, "Marshalling of tenant verified domains structure has failed", ex);
            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// Copies each domain into its own HGlobal UTF-16 string, then copies the array of their
    /// pointers into one more HGlobal block; for example, three domains on a 64-bit process give a
    /// 24-byte block and a count of 3. A null or empty sequence yields (IntPtr.Zero, 0) and
    /// allocates nothing.
    /// </summary>
    private static (IntPtr, uint) MarshallDomains(IEnumerable<string> domains)
    {
        if (domains == null || domains.Count() == 0)
            return (IntPtr.Zero, 0);

        //Allocate individual domains
        var count = domains.Count();
        // A managed staging array of string pointers is needed because Marshal.Copy copies from a
        // managed array.
        var array = new IntPtr[count];
        int index = 0;
        foreach (var item in domains)
        {
            array[index++] = Marshal.StringToHGlobalUni(item);
        }

        //Allocate marshalled structure containing list of all individual domains
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)) * count);
        // Copies the pointer values themselves, so the native block refers to the string blocks
        // allocated above.
        Marshal.Copy(array, 0, ptr, count);

        // The count comes from Count(), which is never negative, so the cast to uint keeps its
        // value.
        return (ptr, (uint)count);
    }
}
