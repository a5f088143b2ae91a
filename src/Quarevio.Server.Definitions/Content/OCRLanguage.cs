/*
 * Lists OCR languages whose EnumMember strings are three-letter codes such as eng or ces, except
 * chi_sim and chi_tra for the two Chinese members. Member names use other codes, so Cs serializes
 * as ces. Values are implicit from zero, so inserting a member shifts the integer of every member
 * after it.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Content
{
	public enum OCRLanguage
	{
		[EnumMember(Value = "chi_sim")]
		Zh_CN,
		[EnumMember(Value = "chi_tra")]
		Zh_TW,
		[EnumMember(Value = "ces")]
		Cs,
		[EnumMember(Value = "eng")]
		En,
		[EnumMember(Value = "fra")]
		Fr,
		[EnumMember(Value = "deu")]
		De,
		[EnumMember(Value = "lit")]
		Lt,
		[EnumMember(Value = "pol")]
		Pl,
		[EnumMember(Value = "por")]
		Pt,
		[EnumMember(Value = "rus")]
		Ru,
		[EnumMember(Value = "slk")]
		Sk,
		[EnumMember(Value = "spa")]
		Es,
		[EnumMember(Value = "tur")]
		Tr,
		[EnumMember(Value = "ukr")]
		Uk,
		[EnumMember(Value = "ara")]
		Ar,
		[EnumMember(Value = "heb")]
		He,
		[EnumMember(Value = "kaz")]
		Kk,
		[EnumMember(Value = "mon")]
		Mn,
		[EnumMember(Value = "hye")]
		Hy
	}
}
