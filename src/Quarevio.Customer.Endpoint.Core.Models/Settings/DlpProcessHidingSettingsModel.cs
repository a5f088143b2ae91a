/*
 * Settings with a single switch for process hiding.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DlpProcessHidingSettingsModel
    : SettingsModelBase
{
    /// <summary>
    /// Defaults to true, so an instance built with the parameterless constructor has hiding on
    /// until this is assigned.
    /// </summary>
    public bool IsProcessHidingEnabled { get; set; } = true;

    public DlpProcessHidingSettingsModel() { }

    public DlpProcessHidingSettingsModel(bool isProcessHidingEnabled)
    {
        IsProcessHidingEnabled = isProcessHidingEnabled;
    }
}
