/*
 * Groups application control policies with their rule entries in two lists, each created empty so
 * a new instance never exposes a null collection.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class ApplicationControlSettingsModel
{
    public List<PolicySettingModel> ApplicationControlPolicies { get; set; } = new List<PolicySettingModel>();
    public List<ApplicationControlPolicyRuleSettingModel> ApplicationControlPolicyRules { get; set; } = new List<ApplicationControlPolicyRuleSettingModel>();
}
