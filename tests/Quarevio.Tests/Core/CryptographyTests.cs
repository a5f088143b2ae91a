/*
 * Pins the output of the hashing, seeded-identifier, version, password and data-protection
 * helpers. Most expected values are rebuilt here with the framework's SHA256 and
 * Rfc2898DeriveBytes calls rather than stored as digests. The tests share no state. The
 * BoundedIdentifier theory passes symbolic expectations that are turned into hashes at run time,
 * and the DPAPI test asserts only when the process is not on Windows.
 */
using Quarevio.Core.Cryptography;
using Quarevio.Core.Helpers;
using Semver;
using System.Security.Cryptography;
using System.Text;

namespace Quarevio.Tests.Core;

public class CryptographyTests
{
    [Fact]
    public void Hashes_and_identifiers_are_stable()
    {
        Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", Hashing.ComputeHashString("abc"));
        // Two separately built but equal anonymous objects give the same MD5 string, so the hash
        // follows the content, and 32 characters is a 16-byte digest written as hex.
        Assert.Equal(Hashing.ComputeMd5HashString(new { A = 1 }), Hashing.ComputeMd5HashString(new { A = 1 }));
        Assert.Equal(32, Hashing.ComputeMd5HashString(new { A = 1 }).Length);
        Assert.Equal(GuidHelper.GenerateGuidFromSeed("tenant"), GuidHelper.GenerateGuidFromSeed("tenant"));
        Assert.NotEqual(GuidHelper.GenerateGuidFromSeed("tenant"), GuidHelper.GenerateGuidFromSeed("tenant2"));
        // For 1.2.3 the result's bytes from the top are 01, 02, 03 and 00, one byte each for
        // major, minor and patch.
        Assert.Equal(0x01020300u, VersionHelper.SemverToUnsigned(SemVersion.Parse("1.2.3", SemVersionStyles.Any)));
    }

    /// <summary>
    /// With a limit of 8, the joined "base_x_y", exactly 8 characters long, is still hashed whole.
    /// In the fourth case "b_" plus a 64-character hash fits within 70 while the 83-character join
    /// does not, so only the parts are hashed. With no parts, an over-long base is hashed alone.
    /// </summary>
    [Theory]
    [InlineData("base", new string[0], 10, "base")]
    [InlineData("base", new[] { "x", "y" }, 20, "base_x_y")]
    [InlineData("base", new[] { "x", "y" }, 8, "hash-all")]
    [InlineData("b", new[] { "0123456789012345678901234567890123456789", "0123456789012345678901234567890123456789" }, 70, "hash-suffix")]
    [InlineData("basebasebase", new string[0], 5, "hash-base")]
    public void BoundedIdentifier_hashes_what_does_not_fit(string basePart, string[] parts, int max, string expected)
    {
        var result = BoundedIdentifier.Create(basePart, parts, max);
        var expectedValue = expected switch
        {
            "hash-all" => Hashing.ComputeHashString(basePart + "_" + string.Join("_", parts)),
            "hash-suffix" => basePart + "_" + Hashing.ComputeHashString(string.Join("_", parts)),
            "hash-base" => Hashing.ComputeHashString(basePart),
            _ => expected,
        };
        Assert.Equal(expectedValue, result);
    }

    [Fact]
    public void Hashed_password_is_checked_by_rehashing_with_its_salt()
    {
        var stored = PasswordHelper.CreateHashedPassword("Correct-Horse-1");
        var salt = PasswordHelper.GetSaltFromHashedPassword(stored);

        // A freshly created hash is 96 characters, and cutting one off makes salt extraction
        // throw, so the length is checked exactly; a second creation for the same password differs
        // because its salt is new.
        Assert.Equal(96, stored.Length);
        Assert.Equal(stored, PasswordHelper.ConvertToHashedPassword("Correct-Horse-1", salt));
        Assert.NotEqual(stored, PasswordHelper.ConvertToHashedPassword("Correct-Horse-2", salt));
        Assert.NotEqual(stored, PasswordHelper.CreateHashedPassword("Correct-Horse-1"));
        Assert.False(PasswordHelper.IsOldHashedPassword(stored));
        Assert.Throws<ArgumentException>(() => PasswordHelper.GetSaltFromHashedPassword(stored[..95]));
    }

    [Fact]
    public void Old_web_console_hash_is_a_double_sha256_marked_with_suffix()
    {
        var old = PasswordHelper.ConvertToHashedPasswordOld("pw");
        var first = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("pw")));
        Assert.Equal(Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(first))) + "_hash", old);
        Assert.True(PasswordHelper.IsOldHashedPassword(old));
        // Hex text must have an even length, since "ABC" cannot be split into whole bytes.
        Assert.Equal(new byte[] { 0x0A, 0xFF }, PasswordHelper.ConvertStringToBytes("0AFF"));
        Assert.Throws<ArgumentException>(() => PasswordHelper.ConvertStringToBytes("ABC"));
    }

    [Theory]
    [InlineData("Abcdefghijk1!", true)]
    [InlineData("Abcdefgh1!", false)]
    public void Password_strength_needs_all_classes_and_twelve_characters(string password, bool strong)
    {
        Assert.Equal(strong, PasswordHelper.CheckPasswordStrength(password));
    }

    [Fact]
    public void Local_management_hashers_give_sha256_and_salted_pbkdf2()
    {
        Assert.Equal(Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes("pin"))), LocalManagementPasswordHasher.HashWithSha256("pin"));

        var bytes = Convert.FromBase64String(LocalManagementPasswordHasher.HashWithPbkdf2("pin"));
        // The 48 bytes are a 16-byte salt followed by a 32-byte PBKDF2-SHA256 key made with 10000
        // iterations.
        Assert.Equal(48, bytes.Length);
        var derived = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes("pin"), bytes[..16], 10000, HashAlgorithmName.SHA256, 32);
        Assert.Equal(derived, bytes[16..]);
    }

    [Theory]
    [InlineData("QUJD", true)]
    [InlineData("QUI=", true)]
    [InlineData("QUI", false)]
    [InlineData("Q!JD", false)]
    [InlineData("", false)]
    public void IsBase64String_requires_padded_base64(string input, bool expected)
    {
        Assert.Equal(expected, DataProtectionHelper.IsBase64String(input));
    }

    [Fact]
    public void Dpapi_is_refused_off_windows()
    {
        if (OperatingSystem.IsWindows())
        {
            return;
        }
        // Asking for 5 bytes of entropy still gives 32.
        Assert.Equal(32, DataProtectionHelper.GenerateEntropy(5).Length);
        Assert.Throws<InvalidOperationException>(() => DataProtectionHelper.Encrypt("secret", DataProtectionHelper.GenerateEntropy(32)));
        Assert.Throws<InvalidOperationException>(() => DataProtectionHelper.Decrypt("QUJD", DataProtectionHelper.EntropySize));
    }
}
