/*
 * Describes one audit rule by policy id, priority, audit policy type and action, with a
 * parameterless constructor for initializers and a positional one that sets all four values.
 */
using Quarevio.Server.Definitions.Audit;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class AuditPoliciesPolicyRuleSettingModel
{
    public long IdPolicy { get; set; }
    public int RulePriority { get; set; }
    public AuditPolicy RuleType { get; set; }
    public RuleAction Action { get; set; }

    public AuditPoliciesPolicyRuleSettingModel()
    {

    }

    public AuditPoliciesPolicyRuleSettingModel(long idPolicy, int rulePriority, AuditPolicy ruleType, RuleAction action)
    {
        IdPolicy = idPolicy;
        RulePriority = rulePriority;
        RuleType = ruleType;
        Action = action;
    }
}
