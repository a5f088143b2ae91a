using System.Collections.Generic;
using System.Linq;
using Quarevio.ContentShared.JsonSchemas;
using Quarevio.Definitions.Content;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

public class ClassificationRuleModel
{
    public long RuleId { get; set; }
    public long ContentHitCount { get; set; }
    public List<ClassificationElementModel> Elements { get; set; }

    public ClassificationRuleModel(long ruleId, long contentHitCount, List<ClassificationElementModel> elements)
    {
        RuleId = ruleId;
        ContentHitCount = contentHitCount;
        Elements = elements;
    }

    /// <summary>
    /// Elements whose kind is NotInitialized ("unknown") are dropped after mapping, so Elements may be shorter than
    /// the source list or empty.
    /// </summary>
    public static ClassificationRuleModel FromModel(ClassificationRule endpointModel)
    {
        return new ClassificationRuleModel(
            ruleId: endpointModel.RuleId,
            contentHitCount: endpointModel.ContentHitCount,
            elements: endpointModel.Elements.Select(ClassificationElementModel.FromModel)
                .Where(e => e.Kind != ElementKind.NotInitialized).ToList()
        );
    }
}
