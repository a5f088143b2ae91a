/*
 * Converts a classification detail log from the shared JSON schema into a model that carries the
 * top file's name, id, hash and scan status, plus per-file results that are each mapped through
 * ClassificationFileResultModel.FromModel. Beyond copying fields, FromModel computes AllTags, the
 * distinct union of user and smart tags across all file results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Quarevio.ContentShared.JsonSchemas;
using Quarevio.Definitions.Content;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

public class ClassificationDetailModel
{
    public string TopFileName { get; set; }
    public PartialScanInfo ScanStatus { get; set; }
    public List<ClassificationFileResultModel> FileResults { get; set; }
    public Guid? TopFileId { get; set; }

    /// <summary>
    /// SHA-256 hash of the top-level file content, 64 hex characters in lower case.
    /// </summary>
    [StringLength(64)]
    public string TopFileHash { get; set; }

    /// <summary>
    /// Not set by the constructor; FromModel fills it and leaves it null rather than empty when no
    /// file has any tags.
    /// </summary>
    public List<Guid> AllTags { get; set; }

    public ClassificationDetailModel(string topFileName, PartialScanInfo scanStatus, List<ClassificationFileResultModel> fileResults, Guid? topFileId, string topFileHash)
    {
        TopFileName = topFileName;
        ScanStatus = scanStatus;
        FileResults = fileResults;
        TopFileId = topFileId;
        TopFileHash = topFileHash;
    }

    public static ClassificationDetailModel FromModel(ClassificationDetailLog endpointModel)
    {
        var model = new ClassificationDetailModel(
            topFileName: endpointModel.TopFileName,
            scanStatus: endpointModel.ScanStatus,
            fileResults: endpointModel.FileResults.Select(ClassificationFileResultModel.FromModel).ToList(),
            topFileId: endpointModel.TopFileId,
            topFileHash: endpointModel.TopFileHash
        );

        // Null tag lists count as empty; for example, files tagged {A, B} and {B, C} yield A, B, C
        // in first-seen order.
        var allTags = endpointModel.FileResults
            .SelectMany(fr => (fr.UserTags ?? Enumerable.Empty<Guid>()).Concat(fr.SmartTags ?? Enumerable.Empty<Guid>()))
            .Distinct()
            .ToList();
        // Null instead of an empty list, so readers must check for null.
        model.AllTags = allTags.Count > 0 ? allTags : null;
        return model;
    }
}
