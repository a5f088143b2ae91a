/*
 * Date-time formats whose EnumMember strings match Language's codes, with SameAsLanguage added
 * first. Every shared member's integer here is one higher than in Language, so casting between the
 * two enums by integer yields the wrong member.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Settings
{
	public enum DateTimeFormat
	{
		[EnumMember(Value = "sameAsLanguage")]
		SameAsLanguage,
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
