/*
 * Combines data discovery policies, their rules and one options object; all three start as new
 * instances, so a fresh model is empty but never null.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class DataDiscoverySettingsModel
{
    public List<PolicySettingModel> DataDiscoveryPolicies { get; set; } = new List<PolicySettingModel>();
    public List<DataDiscoveryPolicyRuleSettingModel> DataDiscoveryPolicyRules { get; set; } = new List<DataDiscoveryPolicyRuleSettingModel>();
    public DataDiscoveryOptionsSettingsModel DataDiscoveryOptions { get; set; } = new DataDiscoveryOptionsSettingsModel();
}
