/*
 * Collects DLP policies and rules with workspace basics, classification flags and business
 * application mappings; each list starts empty, so a fresh model carries no rules but is never
 * null.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class DlpSettingsModel
{
    public List<DlpPolicySettingModel> DlpPolicies { get; set; } = new List<DlpPolicySettingModel>();
    public List<DlpPolicyRuleSettingModel> DlpPolicyRules { get; set; } = new List<DlpPolicyRuleSettingModel>();
    public List<WorkspaceBasicSettingModel> WorkspaceBasics { get; set; } = new List<WorkspaceBasicSettingModel>();
    public List<DataClassificationFlagSettingModel> DataClassificationFlags { get; set; } = new List<DataClassificationFlagSettingModel>();
    public List<BusinessApplicationMappingModel> BusinessApplicationMappings { get; set; } = new List<BusinessApplicationMappingModel>();
}
