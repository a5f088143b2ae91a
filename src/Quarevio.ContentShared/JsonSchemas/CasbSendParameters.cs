/*
 * Newtonsoft.Json contract for send parameters; both enum properties are read and written as their
 * member names through StringEnumConverter, not as numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quarevio.Definitions;

namespace Quarevio.ContentShared.JsonSchemas;

public class CasbSendParameters
{
	[JsonProperty("DestinationType")]
	[JsonConverter(typeof(StringEnumConverter))]
	public DestinationCasbType DestinationType { get; set; }

	[JsonProperty("ChannelType")]
	[JsonConverter(typeof(StringEnumConverter))]
	public ChannelType ChannelType { get; set; }

	[JsonProperty("IsLowPriority")]
	public bool IsLowPriority { get; set; }
}
