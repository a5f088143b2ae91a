/*
 * Integration settings: service GUID, product tier, optional compatibility level, application and
 * device rules, a Samba switch and trusted servers.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class IntegrationSettingsModel : SettingsModelBase
{
    public Guid ServiceGuid { get; set; }

    public LicenseTier ProductType { get; set; }

    public CompatibilityLevel? CompatibilityLevel { get; set; }

    /// <summary>
    /// The lists have no initializer, so each stays null until assigned.
    /// </summary>
    public List<ApplicationRuleModel> ApplicationRules { get; set; }

    public List<DeviceRuleModel> DeviceRules { get; set; }

    public bool IsSambaEnabled { get; set; }

    public List<TrustedServerModel> TrustedServers { get; set; }
}
