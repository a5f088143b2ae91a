using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Database.Core.Extensions;

public static class OperatingSystemVersionExtensions
{
    /// <summary>
    /// Windows and Mac are split at the first Mac value, MacOS10Unsupported, so every value below it
    /// counts as Windows and it and everything above count as Mac.
    /// </summary>
    public static bool IsWindows(this OperatingSystemVersion operatingSystemVersion) => operatingSystemVersion < OperatingSystemVersion.MacOS10Unsupported;
    /// <summary>
    /// Exact complement of IsWindows, so every version is exactly one of the two.
    /// </summary>
    public static bool IsMac(this OperatingSystemVersion operatingSystemVersion) => operatingSystemVersion >= OperatingSystemVersion.MacOS10Unsupported;
}
