/*
 * Maps enum values to and from their EnumMember attribute text. GetEnumMemberValue returns the
 * attribute value or the underlying number. ParseEnumMember matches text against attribute values
 * ignoring case, then falls back to enum names or numbers.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Quarevio.Core.Extensions;

public static class EnumValueExtension
{
    public static object GetEnumMemberValue<T>(this T value) where T : Enum
    {
        var member = typeof(T).GetTypeInfo().DeclaredMembers.SingleOrDefault(x => x.Name == value.ToString());
        var result = member?.GetCustomAttribute<EnumMemberAttribute>(false)?.Value;
        // Without an attribute, the value converts to its underlying integral type, so a member
        // with value 3 and no EnumMember returns the boxed integer 3.
        return result ?? Convert.ChangeType(value, value.GetTypeCode());
    }

    public static TEnum ParseEnumMember<TEnum>(this string value)
        where TEnum : struct, Enum
    {
        if (!string.IsNullOrWhiteSpace(value))
        {
            foreach (TEnum enumValue in Enum.GetValues<TEnum>())
            {
                var member = typeof(TEnum).GetTypeInfo().DeclaredMembers.SingleOrDefault(x => x.Name == enumValue.ToString());
                var memberValue = member?.GetCustomAttribute<EnumMemberAttribute>(false)?.Value;
                if (string.Equals(memberValue, value, StringComparison.OrdinalIgnoreCase))
                {
                    return enumValue;
                }
            }

            // Enum.TryParse ignores case here and also accepts numeric strings, so "2" parses even
            // when no member has that value.
            if (Enum.TryParse<TEnum>(value, true, out var parsedEnumValue))
            {
                return parsedEnumValue;
            }
        }

        // Null, blank and unmatched input all end here.
        throw new ArgumentException($"Unable to convert \"{value}\" to enum {typeof(TEnum).Name}.", nameof(value));
    }
}
