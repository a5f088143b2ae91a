/*
 * Bundles DLP rules, the policies they refer to and the data categories into one settings payload.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DlpRulesSettingsModel : SettingsModelBase
{
    public List<DlpRuleModel>? DlpRules { get; set; }

    public List<DlpPolicyModel>? DlpPolicies { get; set; }

    public List<DataCategoryModel>? DataCategories { get; set; }

    public DlpRulesSettingsModel(IEnumerable<DlpRuleModel>? dlpRules,
        IEnumerable<DlpPolicyModel>? dlpPolicies,
        IEnumerable<DataCategoryModel>? dataCategories)
    {
        // Each sequence is copied into a new list; a null sequence leaves its property null rather
        // than empty.
        DlpRules = dlpRules?.ToList();
        DlpPolicies = dlpPolicies?.ToList();
        DataCategories = dataCategories?.ToList();
    }

    public DlpRulesSettingsModel() { }
}
