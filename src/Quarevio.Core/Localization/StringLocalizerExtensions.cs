/*
 * Looks up localized strings by lower-cased key, matching the lower-case copies that
 * MergedJsonFilesBackend adds.
 */
using Microsoft.Extensions.Localization;

namespace Quarevio.Core.Localization;
public static class StringLocalizerExtensions
{
    public static LocalizedString GetEnumString<TEnum>(this IStringLocalizer stringLocalizer, TEnum enumValue)
    {
        // Example: a member Monthly of an enum ReportFrequency becomes "reportfrequency.monthly";
        // an undefined value gives a key that ends with ".".
        var key = typeof(TEnum).Name + "." + Enum.GetName(typeof(TEnum), enumValue!);
        return stringLocalizer.GetString(key.ToLowerInvariant());
    }

    public static string GetStringValue(this IStringLocalizer stringLocalizer, string key)
    {
        return stringLocalizer.GetString(key.ToLowerInvariant()).Value;
    }
}
