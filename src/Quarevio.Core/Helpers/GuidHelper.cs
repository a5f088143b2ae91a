/*
 * Derives a deterministic Guid from a string: the same seed always gives the same Guid, built from
 * the first 16 bytes of the seed's SHA-256 hash.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Quarevio.Core.Helpers;

public static class GuidHelper
{
    public static Guid GenerateGuidFromSeed(string seed)
    {
        using SHA256 sha256 = SHA256.Create();
        byte[] inputBytes = Encoding.UTF8.GetBytes(seed);
        byte[] hashBytes = sha256.ComputeHash(inputBytes);

        // Use 16 bytes for GUID
        byte[] guidBytes = new byte[16];
        Array.Copy(hashBytes, guidBytes, 16);

        // The bytes are used as they are, so the version and variant bits are whatever the hash
        // holds.
        return new Guid(guidBytes);
    }
}
