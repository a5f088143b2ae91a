using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Database.Core.Extensions;

public static class OperatingSystemVersionExtensions
{
    /// <summary>
    /// Windows and Mac are split at OsMacCatalina by ordinal, so every value declared before it
    /// counts as Windows and it and everything after count as Mac.
    /// </summary>
    public static bool IsWindows(this OperatingSystemVersion operatingSystemVersion) => operatingSystemVersion < OperatingSystemVersion.OsMacCatalina;
    /// <summary>
    /// Exact complement of IsWindows, so every version is exactly one of the two.
    /// </summary>
    public static bool IsMac(this OperatingSystemVersion operatingSystemVersion) => operatingSystemVersion >= OperatingSystemVersion.OsMacCatalina;
}
