namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

/// <summary>
/// Defines how scanned extensions are filtered.
/// </summary>
public enum FileMonitorSettingExtensionType
{
    /// <summary>
    /// Extension filter is disabled and all files are scanned.
    /// </summary>
    Disabled,

    /// <summary>
    /// Only extensions in the list are excluded from scanning.
    /// </summary>
    Blacklist,

    /// <summary>
    /// Only extensions in the list are scanned.
    /// </summary>
    Whitelist,
}
