/*
 * Defines the result codes and the native-facing structs that the exported functions in the
 * wrapper hand back to unmanaged callers. Each struct starts with an M365Result and then carries
 * pointers to unmanaged UTF-16 strings, except the domains struct, which points to an array of
 * string pointers and gives its length.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Quarevio.Console.ManagedHelper.Definitions;

public enum M365Result
{
    /// <summary>
    /// Members after Ok take the next implicit values, 1 through 4, and native code sees them as
    /// those plain integers.
    /// </summary>
    Ok = 0, //M365Result.Ok
    ElementNotFound,  //M365Result.ElementNotFound
    InsufficientPermissionsUser, //M365Result.InsufficientPermissionsUser
    UserCancelRequest, //M365Result.UserCancelRequest
    OtherError //M365Result.OtherError
}

[StructLayout(LayoutKind.Sequential, Pack = 16)]
public struct ApplicationCredentialsData
{
    public M365Result Result;

    public IntPtr TenantIdPtr;
    public IntPtr AppIdPtr;
    public IntPtr ClientSecretPtr;
}

[StructLayout(LayoutKind.Sequential, Pack = 16)]
public struct ServiceAccountData
{
    public M365Result Result;
        
    public IntPtr TenantIdPtr;
        
    public IntPtr NamePtr;
    public IntPtr PasswordPtr;
}

[StructLayout(LayoutKind.Sequential, Pack = 16)]
public struct TenantDetailsData
{
    public M365Result Result;

    public IntPtr TenantIdPtr;
    public IntPtr TenantDomainPtr;
    public IntPtr TenantIdDisplayNamePtr;
}

[StructLayout(LayoutKind.Sequential, Pack = 16)]
public struct VerifiedDomainsData
{
    public M365Result Result;
    /// <summary>
    /// Points to one unmanaged block of Count string pointers; stays IntPtr.Zero with Count 0 when
    /// the lookup failed or found no domains.
    /// </summary>
    public IntPtr Domains;
    public uint Count;
}
