/*
 * Holds device control policies and rules together with workspace basics, all as lists created
 * empty so consumers can enumerate them without null checks.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class DeviceControlSettingsModel
{
    public List<PolicySettingModel> DeviceControlPolicies { get; set; } = new List<PolicySettingModel>();
    public List<DeviceControlPolicyRuleSettingModel> DeviceControlPolicyRules { get; set; } = new List<DeviceControlPolicyRuleSettingModel>();
    public List<WorkspaceBasicSettingModel> WorkspaceBasics { get; set; } = new List<WorkspaceBasicSettingModel>();
}
