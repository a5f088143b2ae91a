/*
 * Converts a string or an int into a member of a given enum type, throwing instead of returning a
 * default when the input does not match.
 */
using System;

namespace Quarevio.Core.Helpers;

public static class EnumHelper
{
    public static T ReturnEnumValue<T>(string enumStringValue) where T : struct
    {
        if (!typeof(T).IsEnum)
            throw new ArgumentException("T must be an enumerated type");

        // Case-insensitive; Enum.TryParse also accepts comma-separated names and numeric strings
        // such as "7", even when no member has that value.
        var parsed = Enum.TryParse(enumStringValue, true, out T output);

        if (parsed)
        {
            return output;
        }

        throw new Exception($"Get enum value {typeof(T).Name} from input: {enumStringValue} FAILED!");
    }

    public static T ReturnEnumValue<T>(int intValue) where T : Enum
    {
        // Flags enums are refused because Enum.IsDefined would reject valid combinations, such as
        // 3 for members 1 and 2.
        if (Attribute.IsDefined(typeof(T), typeof(FlagsAttribute)))
        {
            throw new Exception("The enum has the Flags attribute specified.");
        }

        if (!Enum.IsDefined(typeof(T), intValue))
        {
            throw new ArgumentOutOfRangeException("intValue", $"Enum {typeof(T).Name} does not contain the value {intValue}");
        }

        return (T)Enum.ToObject(typeof(T), intValue);
    }
}
