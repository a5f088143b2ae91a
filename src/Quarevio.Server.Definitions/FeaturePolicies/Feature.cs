/*
 * One feature, serialized as browserExtensions, with value 0.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.FeaturePolicies
{
	public enum Feature
	{
		[EnumMember(Value = "browserExtensions")]
		BrowserExtensions
	}
}
