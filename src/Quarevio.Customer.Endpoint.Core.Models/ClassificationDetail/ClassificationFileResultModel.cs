using System;
using System.Collections.Generic;
using System.Linq;
using Quarevio.ContentShared.JsonSchemas;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

public class ClassificationFileResultModel
{
    public bool IsTopLevel { get; set; }
    public string FileName { get; set; }

    /// <summary>
    /// What the content extractor considered the actual file type of this group to be.
    /// </summary>
    public string TrueType { get; set; }

    /// <summary>
    /// Content-based features for the NLP component of sentiment risk scoring (paragraphs, sentences, etc.).
    /// Set for every emitted group that has NLP-eligible text.
    /// </summary>
    public string NlpFeaturesJson { get; set; }
    public List<Guid> UserTags { get; set; }
    public List<Guid> SmartTags { get; set; }
    public List<ClassificationCategoryModel> Categories { get; set; }

    /// <summary>
    /// Partially matched categories produced by analyzing a subset of classification elements.
    /// </summary>
    public List<ClassificationPartiallyMatchedCategoryModel> PartiallyMatchedCategories { get; set; } = new();

    public ClassificationFileResultModel(bool isTopLevel, string fileName, string trueType, string nlpFeaturesJson,
        List<Guid> userTags, List<Guid> smartTags, List<ClassificationCategoryModel> categories)
    {
        IsTopLevel = isTopLevel;
        FileName = fileName;
        TrueType = trueType;
        NlpFeaturesJson = nlpFeaturesJson;
        UserTags = userTags;
        SmartTags = smartTags;
        Categories = categories;
    }

    /// <summary>
    /// Tag lists are passed through as the same references, not copied, and may stay null;
    /// Categories must not be null on the source.
    /// </summary>
    public static ClassificationFileResultModel FromModel(ClassificationFileResult endpointModel)
    {
        return new ClassificationFileResultModel(endpointModel.IsTopLevel, endpointModel.FileName,
            endpointModel.TrueType, endpointModel.NlpFeaturesJson, endpointModel.UserTags, endpointModel.SmartTags,
            endpointModel.Categories.Select(ClassificationCategoryModel.FromModel).ToList());
    }
}
