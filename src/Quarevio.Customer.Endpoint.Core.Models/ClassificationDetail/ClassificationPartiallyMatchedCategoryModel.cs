/*
 * Pairs a category Sid with the rules that matched only partially; it has no mapping method of its
 * own and is filled through its constructor or setters.
 */
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

/// <summary>
/// Represents partially matched category in content-detection engine.
/// </summary>
public class ClassificationPartiallyMatchedCategoryModel
{
    public List<ClassificationPartiallyMatchedRuleModel> Rules { get; set; }
    public Guid Sid { get; set; }

    public ClassificationPartiallyMatchedCategoryModel(List<ClassificationPartiallyMatchedRuleModel> rules,
        Guid sid)
    {
        Rules = rules;
        Sid = sid;
    }
}
