/*
 * Cuts a string to at most maxLength characters, so "abcdef" with 3 gives "abc"; null and empty
 * strings come back unchanged.
 */
namespace Quarevio.Core.Strings;

public static class StringExtensions
{
    public static string Truncate(this string value, int maxLength)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }
        if (value.Length > maxLength)
        {
            return value.Substring(0, maxLength);
        }
        return value;
    }
}
