/*
 * Wraps Windows DPAPI at machine scope. Encrypt prepends the entropy bytes to the protected blob
 * and Base64-encodes both. Decrypt splits the first entropySize bytes back off as the entropy for
 * Unprotect, so it must be given the same length that was used when encrypting, normally
 * EntropySize.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Quarevio.Core.Cryptography;

public static class DataProtectionHelper
{
    public const long EntropySize = 32;

    /// <summary>
    /// Fills an EntropySize-byte (32) array from the cryptographic random number generator.
    /// </summary>
    public static byte[] GenerateEntropy(long size)
    {
        byte[] entropy = new byte[EntropySize];
        RandomNumberGenerator.Fill(entropy);
        return entropy;
    }

    public static string Encrypt(string data, byte[] entropy)
    {
        
        if (!OperatingSystem.IsWindows())
        {
            throw new InvalidOperationException("Platform unsupported");
        }
        
        var encrypted = new byte[0];
        // The entropy is stored in clear ahead of the ciphertext so that Decrypt can recover it.
        // With null entropy nothing is prefixed.
        if (entropy != null)
        {
            encrypted = encrypted.Concat(entropy).ToArray();
        }
        encrypted = encrypted.Concat(ProtectedData.Protect(Encoding.UTF8.GetBytes(data), entropy, DataProtectionScope.LocalMachine)).ToArray();
        return Convert.ToBase64String(encrypted);
    }

    public static string Decrypt(string encrypted, long entropySize)
    {
        if (!OperatingSystem.IsWindows())
        {
            throw new InvalidOperationException("Platform unsupported");
        }
        
        var decoded = Convert.FromBase64String(encrypted);
        // Example: with entropySize 32, bytes 0 to 31 are the entropy and the rest is the DPAPI
        // blob. Because of LocalMachine scope, the blob unprotects only on the machine that
        // protected it.
        var entropy = decoded.Take((int)entropySize).ToArray();
        var unprotected = ProtectedData.Unprotect(decoded.Skip((int)entropySize).ToArray(), entropy, DataProtectionScope.LocalMachine);
        return Encoding.UTF8.GetString(unprotected);
    }

    public static bool IsBase64String(string input)
    {
        // Padded Base64 text has a length that is a multiple of 4, so other lengths are rejected
        // without trying a decode. Null and empty input also count as not Base64.
        if (string.IsNullOrEmpty(input) || input.Length % 4 != 0)
        {
            return false;
        }

        try
        {
            Convert.FromBase64String(input);
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
        catch
        {
            return false;
        }
    }
}
