/*
 * EST settings with a language and a popup mode, both nullable, so either may be absent.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class EstSettingsModel
    : SettingsModelBase
{
    public string? Language { get; set; }

    public PopupMode? PopupMode { get; set; }
}
