/*
 * Builds an identifier from a base and optional extension parts and tries to keep it shorter than
 * maxLength. When the plain join does not fit, it falls back to Hashing's SHA-256 hex (64
 * characters), first of the suffix only and then of the whole text.
 */
using System.Linq;

namespace Quarevio.Core.Cryptography;
public static class BoundedIdentifier
{
    public static string Create(string basePart, string[] extensionParts, int maxLength)
    {
        if (extensionParts == null || extensionParts.Length == 0)
        {
            if (basePart.Length >= maxLength)
            {
                // not enough space even for base part
                return Hashing.ComputeHashString(basePart);
            }
            return basePart;
        }

        var suffixPart = string.Join("_", extensionParts);
        var sum = basePart + "_" + suffixPart;
        if (sum.Length < maxLength)
        {
            return sum;
        }

        // Example: base "abc", parts ["x","y"], maxLength 8 gives "abc_x_y" above, since that is 7
        // characters. With maxLength 7 it reaches this line and builds "abc_" plus 64 hex
        // characters.
        sum = basePart + "_" + Hashing.ComputeHashString(suffixPart);

        if (sum.Length < maxLength)
        {
            return sum;
        }

        return Hashing.ComputeHashString(basePart + "_" + suffixPart);
    }
}
