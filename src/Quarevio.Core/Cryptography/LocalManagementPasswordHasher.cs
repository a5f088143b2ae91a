/*
 * Produces Base64 password hashes: either an unsalted SHA-256 digest, or a PBKDF2-SHA256
 * derivation with a fresh random salt on each call.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Quarevio.Core.Cryptography;

public static class LocalManagementPasswordHasher
{
    public static string HashWithSha256(string password)
    {
        var bytes = SHA256.HashData(Encoding.UTF8.GetBytes(password));
        return Convert.ToBase64String(bytes);
    }

    public static string HashWithPbkdf2(string password)
    {
        var salt = RandomNumberGenerator.GetBytes(16);
        var derivedBytes = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, 10000, HashAlgorithmName.SHA256, 32);
            
        // Layout: bytes 0 to 15 are the salt and bytes 16 to 47 the derived key, 48 in total. A
        // verifier must split it this way and rerun 10000 iterations.
        byte[] hashBytes = new byte[48];
        salt.CopyTo(hashBytes, 0);
        derivedBytes.CopyTo(hashBytes, 16);
            
        return Convert.ToBase64String(hashBytes);
    }
}
