/*
 * File monitoring settings: an enable switch, a license tier, the IsLocalOnly and IncludeSystem
 * flags and an extension type, all set together by the main constructor.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class FileMonitorSettingsModel : SettingsModelBase
{
    public bool IsEnabled { get; set; }

    public LicenseTier Product { get; set; }

    public bool IsLocalOnly { get; set; }

    public bool IncludeSystem { get; set; }

    public FileMonitorSettingExtensionType ExtensionType { get; set; }
    
    public FileMonitorSettingsModel(
        bool isEnabled,
        LicenseTier product,
        bool isLocalOnly,
        bool includeSystem,
        FileMonitorSettingExtensionType extensionType)
    {
        IsEnabled = isEnabled;
        Product = product;
        IsLocalOnly = isLocalOnly;
        IncludeSystem = includeSystem;
        ExtensionType = extensionType;
    }

    /// <summary>
    /// Leaves every flag false and both enums at their default values.
    /// </summary>
    public FileMonitorSettingsModel() { }
}
