/*
 * Settings with an optional override prompt duration in seconds; null leaves the duration unset.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class UserApplicationSettingsModel : SettingsModelBase
    {
        public int? OverridePromptDurationSeconds { get; set; }
    }
}
