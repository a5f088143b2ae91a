/*
 * Fills {Name} tokens and handles semicolon-separated lists. SplitStrings and JoinStrings convert
 * between "a; b" text and trimmed items. GetUniqueStrings flattens several such lists into
 * distinct entries.
 */
using Quarevio.Core.Cryptography;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quarevio.Core.Extensions;

public static class StringExtensions
{
    public static string ReplaceToken(this string stringWithToken, string tokenName, string value)
    {
        return stringWithToken.Replace("{" + tokenName + "}", value);
    }

    public static string ReplaceTokens(this string stringWithTokens, object replacements)
    {
        // Each public property of the replacements object fills the case-sensitive token of the
        // same name, and null values become empty. Example: "Hi {User}" with new { User = "admin"
        // } gives "Hi admin".
        foreach (var p in replacements.GetType().GetProperties())
        {
            stringWithTokens = stringWithTokens.ReplaceToken(p.Name, p.GetValue(replacements)?.ToString() ?? string.Empty);
        }
        return stringWithTokens;
    }

    public static string FirstCharToLower(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return string.Empty;
        }

        char first = char.ToLowerInvariant(input[0]);
        // For a one-character string the slice is empty, so "A" becomes "a".
        return $"{first}{input[1..]}";
    }
public static IEnumerable<string> SplitStrings(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return [];
        }

        // Example: " a; ;b " splits into " a", " ", "b ". Trimming gives "a", "", "b", and
        // dropping the empty item leaves "a" and "b".
        return input
            .Split(';', StringSplitOptions.RemoveEmptyEntries)
            .Select(s => s.Trim())
            .Where(s => !string.IsNullOrEmpty(s));
    }

    public static string JoinStrings(this IEnumerable<string> input)
    {
        return string.Join(";", input
            .Where(s => !string.IsNullOrWhiteSpace(s))
            .Select(s => s.Trim()));
    }

    /// <summary>
    /// Distinct compares with case, so "A;a" keeps both entries.
    /// </summary>
    public static IEnumerable<string> GetUniqueStrings(this IEnumerable<string> strings)
    {
        return strings.Where(s => !string.IsNullOrWhiteSpace(s))
            .SelectMany(s => s.SplitStrings())
            .Distinct();
    }
}
