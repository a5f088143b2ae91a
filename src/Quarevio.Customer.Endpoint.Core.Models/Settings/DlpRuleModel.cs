/*
 * One DLP rule under a policy: the users and data categories it covers, optional file categories,
 * and the rule type, action and local action it applies.
 */
using Quarevio.Customer.Database.Core.Enums;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DlpRuleModel
{
    public long PolicyId { get; set; }

    public List<long>? Users { get; set; }

    public List<string> DataCategories { get; set; }

    public List<string>? FileCategories { get; set; }

    public PolicyRuleType PolicyRuleType { get; set; }

    public PolicyRuleAction PolicyRuleAction { get; set; }

    public PolicyRuleLocalAction PolicyRuleLocalAction { get; set; }

    public DlpRuleModel(
        long policyId,
        List<long> users,
        List<string> dataCategories,
        List<string>? fileCategories,
        PolicyRuleType policyRuleType,
        PolicyRuleAction policyRuleAction,
        PolicyRuleLocalAction policyRuleLocalAction)
    {
        this.PolicyId = policyId;
        // The lists are stored by reference, not copied as in DlpRulesSettingsModel, so later
        // caller changes to them show up here; the users parameter is not nullable, though Users
        // is.
        this.Users = users;
        this.DataCategories = dataCategories;
        this.FileCategories = fileCategories;
        this.PolicyRuleType = policyRuleType;
        this.PolicyRuleAction = policyRuleAction;
        this.PolicyRuleLocalAction = policyRuleLocalAction;
    }

    public DlpRuleModel() { }
}
