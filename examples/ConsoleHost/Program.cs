// Does the native management console's part for 008 and no more: it calls the Microsoft 365 setup exports through
// unmanaged function pointers with UTF-16 strings, reads the structures they return, prints them and frees them (the
// structure, each string and the domain array), as the console does. Usage: ConsoleHost <sign-in app id>; the setting
// QUAREVIO_MICROSOFTONLINE_URL sends the sign-in and Graph traffic to the stand-in (stubs/MicrosoftOnline).
using System.Runtime.InteropServices;
using Quarevio.Console.ManagedHelper;
using Quarevio.Console.ManagedHelper.Definitions;

unsafe
{
    delegate* unmanaged<IntPtr, IntPtr, IntPtr> getTenantInformation = &Wrapper.GetTenantInformation;
    delegate* unmanaged<IntPtr, IntPtr, IntPtr> getTenantVerifiedDomains = &Wrapper.GetTenantVerifiedDomains;
    delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, int, int, int, int, IntPtr> createCheckApplication = &Wrapper.CreateCheckApplication;
    delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr> createCheckServiceAccount = &Wrapper.CreateCheckServiceAccount;
    delegate* unmanaged<IntPtr, IntPtr, int> deleteApplication = &Wrapper.DeleteApplication;
    delegate* unmanaged<IntPtr, IntPtr, int> deleteUser = &Wrapper.DeleteUser;

    string Take(IntPtr p)
    {
        var s = Marshal.PtrToStringUni(p);
        Marshal.FreeHGlobal(p);
        return s;
    }

    T Read<T>(IntPtr p) where T : struct
    {
        if (p == IntPtr.Zero) throw new InvalidOperationException("No structure returned");
        var data = Marshal.PtrToStructure<T>(p);
        Marshal.FreeHGlobal(p);
        return data;
    }

    void Check(M365Result result, string call)
    {
        if (result == M365Result.Ok) return;
        Console.WriteLine($"{call}: {result} ({(int)result})");
        Environment.Exit(1);
    }

    fixed (char* app = args[0], none = "")
    {
        var tenant = Read<TenantDetailsData>(getTenantInformation((IntPtr)app, (IntPtr)none));
        Check(tenant.Result, "GetTenantInformation");
        var tenantId = Take(tenant.TenantIdPtr);
        Console.WriteLine($"Tenant: {tenantId}, domain {Take(tenant.TenantDomainPtr)}, name {Take(tenant.TenantIdDisplayNamePtr)}");

        fixed (char* tid = tenantId)
        {
            var domains = Read<VerifiedDomainsData>(getTenantVerifiedDomains((IntPtr)app, (IntPtr)tid));
            Check(domains.Result, "GetTenantVerifiedDomains");
            for (var i = 0; i < domains.Count; i++)
                Console.WriteLine($"Verified domain: {Take(Marshal.ReadIntPtr(domains.Domains, i * IntPtr.Size))}");
            if (domains.Domains != IntPtr.Zero) Marshal.FreeHGlobal(domains.Domains);

            // Exchange audit, exchange policies, audit log and cleanup ticked; CASB off.
            var application = Read<ApplicationCredentialsData>(createCheckApplication((IntPtr)app, (IntPtr)none, (IntPtr)tid, 1, 1, 1, 1, 0));
            Check(application.Result, "CreateCheckApplication");
            var appId = Take(application.AppIdPtr);
            Console.WriteLine($"Application: {appId}, tenant {Take(application.TenantIdPtr)}, client secret {Take(application.ClientSecretPtr)}");

            var account = Read<ServiceAccountData>(createCheckServiceAccount((IntPtr)app, (IntPtr)none, (IntPtr)tid));
            Check(account.Result, "CreateCheckServiceAccount");
            var upn = Take(account.NamePtr);
            Console.WriteLine($"Service account: {upn}, tenant {Take(account.TenantIdPtr)}, password of {Take(account.PasswordPtr).Length} characters");

            fixed (char* a = appId, u = upn)
            {
                Console.WriteLine($"DeleteApplication: {(M365Result)deleteApplication((IntPtr)app, (IntPtr)a)}");
                Console.WriteLine($"DeleteUser: {(M365Result)deleteUser((IntPtr)app, (IntPtr)u)}");
            }
        }
    }
}
