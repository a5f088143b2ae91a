/*
 * Pairs audit policy entries with their audit rule entries; both lists start empty, so readers can
 * iterate them without null checks.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class AuditPoliciesSettingsModel
{
    public List<PolicySettingModel> AuditPoliciesPolicies { get; set; } = new List<PolicySettingModel>();
    public List<AuditPoliciesPolicyRuleSettingModel> AuditPoliciesPolicyRules { get; set; } = new List<AuditPoliciesPolicyRuleSettingModel>();
}
