/*
 * Pairs web control policies and rules with one global settings object; all three default to new
 * instances, so none is null on a freshly created model.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class WebControlSettingsModel
{
    public List<PolicySettingModel> WebControlPolicies { get; set; } = new List<PolicySettingModel>();
    public List<WebControlPolicyRuleSettingModel> WebControlPolicyRules { get; set; } = new List<WebControlPolicyRuleSettingModel>();
    public WebControlGlobalSettingModel WebControlGlobal { get; set; } = new WebControlGlobalSettingModel();
}
