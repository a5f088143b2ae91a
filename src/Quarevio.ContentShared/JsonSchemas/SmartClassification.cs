/*
 * JSON settings for smart classification: a list of tags, each with counts, statistics and sample
 * files, plus a model whose serialized form travels as Base64 beside a list that maps cluster
 * indexes to tag Guids with a detection threshold. ClusterMapping uses the same smartTagId key as
 * SmartTag for the tag Guid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace Quarevio.ContentShared.JsonSchemas;

public class SmartTag
{
	[JsonProperty("smartTagId")]
	public Guid Id { get; set; }

	/// <summary>
	/// Write-only alias, so input under the key id also fills Id. On output the getter's Guid.Empty
	/// equals the default, so DefaultValueHandling.Ignore omits the key and only smartTagId is
	/// written. If both keys arrive, the one read last wins.
	/// </summary>
	[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
	public Guid IdUnused
	{
		get
		{
			return Guid.Empty;
		}
		set
		{
			Id = value;
		}
	}

	[JsonProperty("name")]
	public string Name { get; set; } = string.Empty;

	[JsonProperty("description")]
	public string Description { get; set; } = string.Empty;

	[JsonProperty("size")]
	public int Size { get; set; }

	[JsonProperty("rank")]
	public int Rank { get; set; }

	[JsonProperty("score")]
	public double Score { get; set; }

	[JsonProperty("uniqueEndStations")]
	public int UniqueEndstations { get; set; }

	[JsonProperty("classificationStatistics")]
	public ClassificationStatistics ClassificationStatistics { get; set; } = new ClassificationStatistics();

	[JsonProperty("sampleFiles")]
	public List<SampleFile> SampleFiles { get; set; } = new List<SampleFile>();
}

public class ClassificationStatistics
{
	[JsonProperty("none")]
	public int None { get; set; }

	[JsonProperty("any")]
	public int AnyClassification { get; set; }

	[JsonProperty("dataCategories")]
	public Dictionary<string, int> DataCategories { get; set; } = new Dictionary<string, int>();
}

public class SampleFile
{
	[JsonProperty("endpointId")]
	public int EndpointId { get; set; }

	[JsonProperty("path")]
	public string Path { get; set; } = string.Empty;

	[JsonProperty("sids")]
	public List<Guid> Sids { get; set; } = new List<Guid>();
}

public class ClusterMapping
{
	[JsonProperty("clusterIndex")]
	public int ClusterId { get; set; }

	[JsonProperty("smartTagId")]
	public Guid TagId { get; set; }

	[JsonProperty("detectionThreshold")]
	public float DetectionThreshold { get; set; }
}

public class NlpClassificationModelSettings
{
	[JsonProperty("modelId")]
	public Guid ModelId { get; set; }

	[JsonProperty("serializedModel")]
	public string Base64EncodedModel { get; set; } = Convert.ToBase64String(Encoding.UTF8.GetBytes("{}"));

	[JsonProperty("clusterMapping")]
	public List<ClusterMapping> ClusterMapping { get; set; } = new List<ClusterMapping>();

	/// <summary>
	/// Reverses the encoding, first Base64 to bytes and then UTF-8 to text. Input that is not valid
	/// Base64 throws FormatException.
	/// </summary>
	public string GetDecodedModel()
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(Base64EncodedModel));
	}
}

public class SmartClassificationSettings
{
	[JsonProperty("smartTags")]
	public List<SmartTag> Tags { get; set; } = new List<SmartTag>();

	[JsonProperty("model")]
	public NlpClassificationModelSettings Model { get; set; } = new NlpClassificationModelSettings();
}
