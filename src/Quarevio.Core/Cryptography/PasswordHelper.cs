/*
 * Hashes passwords in two formats. The old format is a double SHA-256 in uppercase hex with a
 * _hash suffix. The current format runs SHA-256 over the UTF-8 password, then PBKDF2-SHA256 with a
 * random 16-byte salt and 10000 iterations, and stores the salt hex followed by the hash hex.
 * IsOldHashedPassword tells the two formats apart. To reproduce a stored current value, take its
 * salt with GetSaltFromHashedPassword and call ConvertToHashedPassword with the same password.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Quarevio.Core.Cryptography
{
    public static class PasswordHelper
    {
        /// <summary>
        /// Needs a lowercase letter, an uppercase letter, a digit and one listed symbol, with 12 to
        /// 256 characters in all.
        /// </summary>
        public const string PasswordComplexityRegex = @"^(?=.*[a-z])(?=.*[A-Z])(?=.*[0-9])(?=.*[@#$%^&*_!+=[\]{}|\\:',.?/`~""();<>.-]).{12,256}$";

        public const int HashSize = 32;
        public const int SaltSize = 16;
        public const int HashIterations = 10000;

        /*
         * Need to use this method due to the password hashing in Web console.
         */
        public static string ConvertToHashedPasswordOld(string password)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                // The second hash runs over the 64-character uppercase hex text of the first, not
                // over its raw bytes.
                string firstHash = ConvertBytesToString(sha256.ComputeHash(Encoding.UTF8.GetBytes(password)));
                return ConvertBytesToString(sha256.ComputeHash(Encoding.UTF8.GetBytes(firstHash))) + "_hash";
            }
        }

        public static string CreateHashedPassword(string password)
        {
            byte[] salt = GenerateSalt();
            return ConvertToHashedPassword(password, salt);
        }

        /// <summary>
        /// The bytes take the place of the SHA-256 step that the string overload performs, so both
        /// give the same result for the same digest.
        /// </summary>
        public static string CreateHashedPassword(byte[] firstIterationBytes)
        {
            byte[] salt = GenerateSalt();
            return ConvertToHashedPassword(firstIterationBytes, salt);
        }

        public static byte[] GenerateSalt()
        {
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] salt = new byte[SaltSize];
                rng.GetBytes(salt);
                return salt;
            }
        }

        public static string ConvertToHashedPassword(string password, byte[] salt)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                return ConvertToHashedPassword(sha256.ComputeHash(Encoding.UTF8.GetBytes(password)), salt);
            }
        }

        public static string ConvertToHashedPassword(byte[] firstIterationBytes, byte[] salt)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(firstIterationBytes, salt, HashIterations, HashAlgorithmName.SHA256))
            {
                var hash = pbkdf2.GetBytes(HashSize);
                // Produces 96 characters: 32 hex digits for the 16-byte salt, then 64 for the
                // 32-byte hash.
                return ConvertBytesToString(salt) + ConvertBytesToString(hash);
            }
        }

        public static bool IsOldHashedPassword(string passwordHash)
        {
            // A current-format value holds only hex digits, so it never ends in _hash.
            return !string.IsNullOrEmpty(passwordHash) && passwordHash.EndsWith("_hash");
        }

        public static byte[] GetSaltFromHashedPassword(string password)
        {
            if (string.IsNullOrEmpty(password) || password.Length != 96)
            {
                throw new ArgumentException("Invalid hashed password format");
            }

            return ConvertStringToBytes(password.Substring(0, SaltSize * 2));
        }

        public static byte[] ConvertStringToBytes(string hexString)
        {
            if (string.IsNullOrEmpty(hexString) || hexString.Length % 2 != 0)
            {
                throw new ArgumentException("Invalid hex string format");
            }

            var bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < hexString.Length; i += 2)
            {
                // Base 16 parsing accepts either letter case and throws FormatException on a
                // non-hex pair.
                bytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            }

            return bytes;
        }

        public static string ConvertBytesToString(IEnumerable<byte> hash)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (byte hex in hash)
            {
                stringBuilder.Append(hex.ToString("x2"));
            }

            // Each byte becomes two digits, uppercased, so 0x0a becomes 0A.
            return stringBuilder.ToString().ToUpper();
        }

        public static bool CheckPasswordStrength(string password)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(password, PasswordComplexityRegex);
        }
    }
}
