using System;
using Quarevio.Customer.Endpoint.Core.Models.Environment;

namespace Quarevio.Customer.Endpoint.Core.Filtering;

/// <summary>
/// Identifies virtual machine and service user accounts that should be excluded from logs.
/// </summary>
public static class IgnoredUserFilter
{
    private const string HyperVSidPrefix = "S-1-5-83-";
    private const string SshdSidPrefix = "S-1-5-111-";
    private const string WsiLoginPrefix = "WsiAccount";

    /// <summary>
    /// Checks whether a raw user record should be suppressed.
    /// A user is ignored when either the SID identifies a VM/service account or the
    /// login name follows a known service-account convention.
    /// </summary>
    /// <param name="sid">User SID, may be null.</param>
    /// <param name="login">User login name, may be null.</param>
    public static bool IsIgnoredUser(string sid, string login)
    {
        if (sid != null)
        {
            // S-1-5-83-* is the Hyper-V virtual machine SID range.
            // S-1-5-111-* is the Windows SSH server service-account SID range.
            if (sid.StartsWith(HyperVSidPrefix, StringComparison.Ordinal) ||
                sid.StartsWith(SshdSidPrefix, StringComparison.Ordinal))
            {
                return true;
            }
        }

        // Login check is ordinal and case sensitive, so "wsiaccount" is not ignored.
        if (login != null && login.StartsWith(WsiLoginPrefix, StringComparison.Ordinal))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Convenience overload accepting the user tree model.
    /// </summary>
    /// <param name="user">User tree model, may be null.</param>
    public static bool IsIgnoredUser(UserTreeModel user)
    {
        // A null user is treated as a normal user, not as ignored.
        if (user == null)
        {
            return false;
        }

        // Passes user.Name as the SID argument, so the SID prefixes are matched against the Name
        // value.
        return IsIgnoredUser(user.Name, user.Login);
    }
}
