/*
 * Plain property bags forming a tree for serialization: a log for a top file holds file results,
 * each result holds categories, each category holds rules, each rule holds elements and each
 * element holds matches. No type here validates or computes anything, so any list may be null or
 * empty exactly as the producer left it.
 */
using System;
using System.Collections.Generic;
using Quarevio.Definitions.Content;

namespace Quarevio.ContentShared.JsonSchemas;

/// <summary>
/// Classification result of one scanned file as the endpoint reports it; 013's ClassificationDetail
/// models are built from it.
/// </summary>
public class ClassificationDetailLog
{
	public string TopFileName { get; set; }
	public PartialScanInfo ScanStatus { get; set; }
	public List<ClassificationFileResult> FileResults { get; set; }
	/// <summary>
	/// Nullable, unlike the name and hash beside it, so a log can arrive without an id for its top
	/// file.
	/// </summary>
	public Guid? TopFileId { get; set; }
	public string TopFileHash { get; set; }
}

public class ClassificationFileResult
{
	public bool IsTopLevel { get; set; }
	public string FileName { get; set; }
	public string TrueType { get; set; }
	public string NlpFeaturesJson { get; set; }
	public List<Guid> UserTags { get; set; }
	public List<Guid> SmartTags { get; set; }
	public List<ClassificationCategory> Categories { get; set; }
}

public class ClassificationCategory
{
	public Guid Sid { get; set; }
	public List<ClassificationRule> Rules { get; set; }
}

public class ClassificationRule
{
	public long RuleId { get; set; }
	public long ContentHitCount { get; set; }
	public List<ClassificationElement> Elements { get; set; }
}

public class ClassificationElement
{
	public ElementKind Kind { get; set; }
	public List<ClassificationMatch> Matches { get; set; }
	public int? UniqueCount { get; set; }
}

public class ClassificationMatch
{
	public string First { get; set; }
	public string Second { get; set; }
	public long? Count { get; set; }
	public long? Category { get; set; }
}
