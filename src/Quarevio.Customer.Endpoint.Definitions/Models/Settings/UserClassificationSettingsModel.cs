/*
 * Groups user classification policies, rules and tags in three lists that each start empty, so
 * consumers can enumerate a fresh instance without null checks.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class UserClassificationSettingsModel
{
    public List<UserClassificationPolicySettingModel> Policies { get; set; } = new List<UserClassificationPolicySettingModel>();
    public List<UserClassificationPolicyRuleSettingModel> Rules { get; set; } = new List<UserClassificationPolicyRuleSettingModel>();
    public List<TagSettingModel> Tags { get; set; } = new List<TagSettingModel>();
}
