namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

/// <summary>
/// Represents partially matched rule in content-detection engine.
/// </summary>
public class ClassificationPartiallyMatchedRuleModel
{
    public long RuleId { get; set; }

    /// <summary>
    /// Parameterless constructor; RuleId is left at zero until set.
    /// </summary>
    public ClassificationPartiallyMatchedRuleModel()
    {
    }
}
