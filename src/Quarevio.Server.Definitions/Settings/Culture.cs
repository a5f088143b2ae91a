/*
 * Supported UI cultures: locale code constants, a language-to-CultureInfo table, and lookups for
 * support checks and per-language cultures.
 */
using System.Globalization;

namespace Quarevio.Server.Definitions.Settings;

public static class Culture
{
	public const string EnglishUnitedStates    = "en-US";
	public const string CzechCzechRepublic     = "cs-CZ";
	public const string PolishPoland           = "pl-PL";
	public const string PortugueseBrazil       = "pt-BR";
	public const string SpanishSpain           = "es-ES";
	public const string FrenchFrance           = "fr-FR";
	public const string JapaneseJapan          = "ja-JP";
	public const string SlovakSlovakia         = "sk-SK";
	public const string UkrainianUkraine       = "uk-UA";
	public const string TurkishTurkey          = "tr-TR";
	public const string ChineseSimplified      = "zh-CN";
	public const string ChineseTraditional     = "zh-TW";
    public const string RussianRussia          = "ru-RU";
    public const string DefaultCultureCode = EnglishUnitedStates;

	public static readonly Dictionary<Language, CultureInfo> Cultures = new()
	{
		[Language.En]    = new CultureInfo(EnglishUnitedStates),
		[Language.Cs]    = new CultureInfo(CzechCzechRepublic),
		[Language.Pl]    = new CultureInfo(PolishPoland),
		[Language.Fr]    = new CultureInfo(FrenchFrance),
		[Language.Tr]    = new CultureInfo(TurkishTurkey),
		[Language.Uk]    = new CultureInfo(UkrainianUkraine),
		[Language.Zh_CN] = new CultureInfo(ChineseSimplified),
		[Language.Zh_TW] = new CultureInfo(ChineseTraditional),
		[Language.Sk]    = new CultureInfo(SlovakSlovakia),
		[Language.Es]    = new CultureInfo(SpanishSpain),
		[Language.Pt_BR] = new CultureInfo(PortugueseBrazil),
        [Language.Ru]    = new CultureInfo(RussianRussia)
    };
	
	/// <summary>
	/// Builds a new en-US CultureInfo on each access instead of returning the instance stored in
	/// Cultures.
	/// </summary>
	public static CultureInfo DefaultCultureInfo => new (DefaultCultureCode);
	
	/// <summary>
	/// Matches CultureInfo.Name ignoring case, so EN-us passes; a code not mapped in Cultures, such
	/// as ja-JP, returns false.
	/// </summary>
	public static bool IsSupportedCulture(string cultureCode) =>
		Cultures.Values.Any(c => string.Equals(c.Name, cultureCode, StringComparison.OrdinalIgnoreCase));

	/// <summary>
	/// The dictionary indexer throws KeyNotFoundException for any Language without an entry in
	/// Cultures.
	/// </summary>
	public static CultureInfo GetCultureInfo(this Language language) => Cultures[language];
}
