using System;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using Quarevio.Definitions.Content;

namespace Quarevio.ContentShared.JsonSchemas
{
	/// <summary>
	/// Shape the network expects: number of input features and number of output classes.
	/// </summary>
	public class ModelInfo
	{
		[Newtonsoft.Json.JsonProperty("input_dim")]
		public int InputDim { get; set; }

		[Newtonsoft.Json.JsonProperty("num_classes")]
		public int NumClasses { get; set; }
	}

	public class Layer
	{
		[Newtonsoft.Json.JsonProperty("neuron_count")]
		public int NeuronCount { get; set; }
		/// <summary>
		/// Serialized by enum name rather than number, so reordering the enum members keeps stored
		/// models readable.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("activation_function")]
		[Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
		public NNActivationFunction ActivationFunction { get; set; }
		/// <summary>
		/// One inner list per weight row; nothing here checks the sizes against the neuron count
		/// or input dimension.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("weights")]
		public List<List<float>> Weights { get; set; } = new List<List<float>>();
		[Newtonsoft.Json.JsonProperty("biases")]
		public List<float> Biases { get; set; } = new List<float>();
	}

	/// <summary>
	/// Layers are kept in list order, so JSON order is the order they appear in the model.
	/// </summary>
	public class NNModelArchitecture
	{
		[Newtonsoft.Json.JsonProperty("output_function")]
		[Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
		public NNOutputFunction OutputFunction { get; set; }
		[Newtonsoft.Json.JsonProperty("layers")]
		public List<Layer> Layers { get; set; } = new List<Layer>();
		[Newtonsoft.Json.JsonProperty("model_info")]
		public ModelInfo ModelInfo { get; set; } = new ModelInfo();
	}

	/// <summary>
	/// Collections and nested objects default to empty instances, so a field missing from the JSON
	/// leaves them non-null.
	/// </summary>
	public class ClusterClassifierForSerialization
	{
		[Newtonsoft.Json.JsonProperty("version")]
		public int Version { get; set; }
		[Newtonsoft.Json.JsonProperty("architecture")]
		public NNModelArchitecture ModelArchitecture { get; set; } = new NNModelArchitecture();
	}

	public class UpdatedContext
    {
		[Newtonsoft.Json.JsonProperty("hasChanged")]
		public bool HasChanged { get; set; }
		/// <summary>
		/// Defaults to an empty JSON object, not null, when nothing is read.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("readContext")]
		public string ReadContextJson { get; set; } = "{}";
		[Newtonsoft.Json.JsonProperty("affectedPaths")]
		public List<string> AffectedPaths { get; set; } = new List<string>();
    }

	public class TagToWrite
    {
		/// <summary>
		/// guid of data classification
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Id")]
		public Guid Id { get; set; } = Guid.Empty;
		/// <summary>
		/// tag - valiable in the group of tags
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Name")]
		public string Name { get; set; } = "";
    }

	public class UserClassificationWriteMessage
    {
		/// <summary>
		/// path of file or physical drive or folder
		/// </summary>
		[Newtonsoft.Json.JsonProperty("FilePath")]
		public string FilePath { get; set; } = "";
		/// <summary>
		/// list of tags for write
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Tags")]
		public List<TagToWrite> Tags { get; set; } = new List<TagToWrite>();
    }
}
