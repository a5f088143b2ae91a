/*
 * Three modes whose EnumMember strings, recommended, full and custom, replace member names when
 * serialized.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Content
{
	public enum ExtensionsMode
	{
		[EnumMember(Value = "recommended")]
		Recommended,
		[EnumMember(Value = "full")]
		Full,
		[EnumMember(Value = "custom")]
		Custom
	}
}
