/*
 * A Flags enum in which each of four bits requires one character class, 0 requires none, and
 * UseAllCharacters sets all four bits for a value of 15.
 */
using System;

namespace Quarevio.Utility.Security
{
    [Flags]
    public enum PasswordSettings
    {
        AnyPassword = 0,
        UseAtLeastOneUpperCase = 0b0001 << 0,
        UseAtLeastOneLowerCase = 0b0001 << 1,
        UseAtLeastOneNumberCase = 0b0001 << 2,
        UseAtLeastOneSpecialChar = 0b0001 << 3,
        UseAllCharacters = UseAtLeastOneUpperCase | UseAtLeastOneLowerCase | UseAtLeastOneNumberCase | UseAtLeastOneSpecialChar,
        // Names PasswordGenerator's callers use for the same character classes.
        Uppercase = UseAtLeastOneUpperCase,
        /// <summary>
        /// Each alias has the same value as its UseAtLeastOne member, so the two names are
        /// interchangeable.
        /// </summary>
        Lowercase = UseAtLeastOneLowerCase,
        NumberChars = UseAtLeastOneNumberCase,
        SpecialSafeChars = UseAtLeastOneSpecialChar
    }
}
