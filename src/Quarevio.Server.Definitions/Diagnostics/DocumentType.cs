/*
 * Document kinds with camelCase EnumMember strings. Unknown is last, with value 5, so a
 * default-initialized value is CiDetails, not Unknown.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Diagnostics
{
	public enum DocumentType
	{
		[EnumMember(Value = "ciDetails")]
		CiDetails,
		[EnumMember(Value = "mobileDetails")]
		MobileDetails,
		[EnumMember(Value = "endpointDetails")]
		EndpointDetails,
		[EnumMember(Value = "saasDetails")]
		SaasDetails,
		[EnumMember(Value = "serverDetails")]
		ServerDetails,
		[EnumMember(Value = "unknown")]
		Unknown
	}
}
