using System.Collections.Generic;
using System.Globalization;

namespace Quarevio.Core.Localization;

/// <summary>
/// Contains constants used with localization.
/// </summary>
public static class LocalizationConstants
{
    #region Public fields, getters and setters

    /// <summary>
    /// Gets values of supported cultures.
    /// </summary>
    public static readonly IReadOnlyList<string> SupportedCultures = new string[]
    {
        EnglishUnitedKingdom,
        PolishPoland,
        PortugueseBrazil,
        SpanishSpain,
        FrenchFrance,
        CzechCzechRepublic,
        JapaneseJapan,
    };

    #endregion Public fields, getters and setters

    #region Public constants

    /// <summary>
    /// Value of locale, used in English language in United Kingdom.
    /// </summary>
    public const string EnglishUnitedKingdom = "en-GB";

    /// <summary>
    /// Value of locale, used in Czech language in Czech Republic.
    /// </summary>
    public const string CzechCzechRepublic = "cs-CZ";

    /// <summary>
    /// Value of locale, used in Polish language in Poland.
    /// </summary>
    public const string PolishPoland = "pl-PL";

    /// <summary>
    /// Value of locale, used in Portuguese language in Brazil.
    /// </summary>
    public const string PortugueseBrazil = "pt-BR";

    /// <summary>
    /// Value of locale, used in Spanish language in Spain.
    /// </summary>
    public const string SpanishSpain = "es-ES";

    /// <summary>
    /// Value of locale, used in French language in France.
    /// </summary>
    public const string FrenchFrance = "fr-FR";

    /// <summary>
    /// Value of locale, used in Japanese language in Japan.
    /// </summary>
    public const string JapaneseJapan = "ja-JP";

    #endregion Public constants


    #region Public static properties

    /// <summary>
    /// Value of default locale.
    /// </summary>
    public const string DefaultCultureCode = EnglishUnitedKingdom;

    /// <summary>
    /// Default culture information.
    /// </summary>
    public static CultureInfo DefaultCultureInfo => new(DefaultCultureCode);

    #endregion Public static properties
}
