/*
 * Maps a category from the shared JSON schema into this layer's model, keeping its Sid and
 * converting each rule through ClassificationRuleModel.FromModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quarevio.ContentShared.JsonSchemas;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

public class ClassificationCategoryModel
{
    public Guid Sid { get; set; }
    public List<ClassificationRuleModel> Rules { get; set; }

    public ClassificationCategoryModel(Guid sid, List<ClassificationRuleModel> rules)
    {
        Sid = sid;
        Rules = rules;
    }

    /// <summary>
    /// Expects endpointModel and its Rules to be non-null; the rule list is built immediately with
    /// ToList.
    /// </summary>
    public static ClassificationCategoryModel FromModel(ClassificationCategory endpointModel)
    {
        return new ClassificationCategoryModel(endpointModel.Sid, endpointModel.Rules.Select(ClassificationRuleModel.FromModel).ToList());
    }
}
