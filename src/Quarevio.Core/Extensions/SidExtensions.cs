/*
 * Classifies strings by prefix: text starting with "S-1-" counts as a SID, and text starting with
 * "S-1-12-1-" passes IsIntuneSid. Null gives false.
 */
using System;

namespace Quarevio.Core.Extensions;
public static class SidExtensions
{
    public static bool IsSid(this string? value)
    {
        return value?.StartsWith("S-1-") ?? false;
    }

    public static bool IsIntuneSid(this string? value)
    {
        return value?.StartsWith("S-1-12-1-") ?? false;
    }
}
