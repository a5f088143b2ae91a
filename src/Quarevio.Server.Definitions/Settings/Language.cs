/*
 * Languages with EnumMember codes such as pt_BR. Values run implicitly from En as 0 to Ru as 11,
 * each one below its matching DateTimeFormat member.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Settings
{
	public enum Language
	{
		[EnumMember(Value = "en")]
		En,
		[EnumMember(Value = "cs")]
		Cs,
		[EnumMember(Value = "pl")]
		Pl,
		[EnumMember(Value = "fr")]
		Fr,
		[EnumMember(Value = "tr")]
		Tr,
		[EnumMember(Value = "uk")]
		Uk,
		[EnumMember(Value = "zh_CN")]
		Zh_CN,
		[EnumMember(Value = "zh_TW")]
		Zh_TW,
		[EnumMember(Value = "sk")]
		Sk,
		[EnumMember(Value = "es")]
		Es,
		[EnumMember(Value = "pt_BR")]
		Pt_BR,
		[EnumMember(Value = "ru")]
		Ru
	}
}
