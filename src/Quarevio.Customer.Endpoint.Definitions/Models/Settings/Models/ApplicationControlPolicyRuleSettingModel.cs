/*
 * Describes one application control rule by its owning policy id, priority, action, optional
 * category id and a hash string. One constructor allows filling properties one by one, and the
 * other sets all five values by position.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class ApplicationControlPolicyRuleSettingModel
{
    public long IdPolicy { get; set; }
    public int RulePriority { get; set; }
    public AppWebControlAction Action { get; set; }

    /// <remarks>
    /// (DataCategory.Id, DataCategory)
    /// </remarks>
    public long? IdCategory { get; set; }
    /// <summary>
    /// The hash is stored as given; nothing here computes or checks it.
    /// </summary>
    public string Hash { get; set; }

    public ApplicationControlPolicyRuleSettingModel()
    {

    }

    public ApplicationControlPolicyRuleSettingModel(long idPolicy, int rulePriority, AppWebControlAction action, long? idCategory, string hash)
    {
        IdPolicy = idPolicy;
        RulePriority = rulePriority;
        Action = action;
        IdCategory = idCategory;
        Hash = hash;
    }
}
