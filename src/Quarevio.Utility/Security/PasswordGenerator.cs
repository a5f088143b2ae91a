using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Quarevio.Utility.Security
{
    /// <summary>
    /// Creates random passwords of a random length in a range, drawn from the character classes the
    /// settings name, with at least one character of each named class.
    /// </summary>
    public class PasswordGenerator
    {
        public string SpecialCharacters { get; set; } = "!@#$%^&*()-_=+[]{}:,.?";

        public SecureString Create(int minLength, int maxLength, PasswordSettings settings)
        {
            var classes = new[]
            {
                (PasswordSettings.Uppercase, "ABCDEFGHIJKLMNOPQRSTUVWXYZ"),
                (PasswordSettings.Lowercase, "abcdefghijklmnopqrstuvwxyz"),
                (PasswordSettings.NumberChars, "0123456789"),
                (PasswordSettings.SpecialSafeChars, SpecialCharacters ?? string.Empty)
            };
            var all = new StringBuilder();
            var password = new StringBuilder();
            foreach (var (flag, chars) in classes)
            {
                if (!settings.HasFlag(flag) || chars.Length == 0) continue;
                all.Append(chars);
                password.Append(chars[RandomNumberGenerator.GetInt32(chars.Length)]);
            }
            if (all.Length == 0 || minLength < password.Length || maxLength < minLength)
            {
                throw new ArgumentException($"No password of {minLength} to {maxLength} characters can be made with {settings}");
            }

            var length = RandomNumberGenerator.GetInt32(minLength, maxLength + 1);
            while (password.Length < length)
            {
                password.Append(all[RandomNumberGenerator.GetInt32(all.Length)]);
            }

            // The required characters were put first, so the result is shuffled before it is handed out.
            var result = new SecureString();
            while (password.Length > 0)
            {
                var i = RandomNumberGenerator.GetInt32(password.Length);
                result.AppendChar(password[i]);
                password.Remove(i, 1);
            }
            result.MakeReadOnly();
            return result;
        }
    }
}
