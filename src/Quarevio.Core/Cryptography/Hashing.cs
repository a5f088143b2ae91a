/*
 * Hashes UTF-8 strings with SHA-256, or an object's JSON serialization with MD5, and renders
 * digests as uppercase hex without separators. Each public method creates and disposes its own
 * algorithm instance and shares the private helpers.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Quarevio.Core.Cryptography;
public static class Hashing
{
    /// <summary>
    /// The hash follows JsonSerializer output, so two objects match only if they serialize
    /// identically, including property order.
    /// </summary>
    public static string ComputeMd5HashString(object obj)
    {
        var input = JsonSerializer.Serialize(obj);
        using var md5 = MD5.Create();
        return ComputeHashString(md5, input);
    }

    public static byte[] ComputeHash(string plainText)
    {
        using var sha256 = SHA256.Create();
        return ComputeHash(sha256, plainText);
    }
        
    public static string ComputeHashString(string plainText)
    {
        using var sha256 = SHA256.Create();
        return ComputeHashString(sha256, plainText);
    }

    private static byte[] ComputeHash(HashAlgorithm hashAlgorithm, string plainText)
    {
        var bytes = Encoding.UTF8.GetBytes(plainText);
        return hashAlgorithm.ComputeHash(bytes);
    }

    private static string ComputeHashString(HashAlgorithm hashAlgorithm, string plainText)
    {
        var bytes = ComputeHash(hashAlgorithm, plainText);
        // BitConverter yields "AB-01-...". Removing the dashes leaves 64 hex characters for
        // SHA-256 and 32 for MD5.
        return BitConverter.ToString(bytes).Replace("-", string.Empty);
    }
}
