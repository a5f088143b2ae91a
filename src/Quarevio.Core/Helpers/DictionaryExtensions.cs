/*
 * Reads typed values from a dictionary of objects whose values may be raw JsonElement instances
 * left by System.Text.Json when it deserializes into object. A JsonElement is converted by its
 * kind for enums, strings, long, int, bool and Guid. A value already of the requested type is
 * returned as it is. A missing key, any other type or a failed conversion gives default.
 */
using System.Text.Json;

namespace Quarevio.Core.Helpers;

public static class DictionaryExtensions
{
    /// <summary>
    /// The JsonElement case is tested first; a boxed value of another CLR type is not converted, so
    /// an int stored under the key and read as long gives default.
    /// </summary>
    public static TResult? GetValue<TKey, TResult>(this Dictionary<TKey, object> dictionary, TKey key) where TKey : notnull
    {
        if (dictionary.TryGetValue(key, out var value))
        {
            return value switch
            {
                JsonElement element => element.GetValue<TResult>(),
                TResult result => result,
                _ => default
            };
        }

        return default;
    }

    private static TResult? GetValue<TResult>(this JsonElement jsonElement)
    {
        var type = typeof(TResult);
        // Unwraps Nullable<T>, so int? takes the int branch and the boxed int unboxes back into
        // int?.
        var targetType = Nullable.GetUnderlyingType(type) ?? type;

        if (targetType.IsEnum)
        {
            // Enums accept a number that fits in an int, such as 2, even if no member has that
            // value, or a case-sensitive name through Enum.TryParse, which also takes numeric
            // strings.
            if (jsonElement.ValueKind == JsonValueKind.Number && jsonElement.TryGetInt32(out var intValue))
            {
                return (TResult)Enum.ToObject(targetType, intValue);
            }

            if (jsonElement.ValueKind == JsonValueKind.String &&
                Enum.TryParse(targetType, jsonElement.GetString(), out var enumValue))
            {
                return (TResult)enumValue!;
            }
        }
        else
        {
            if (targetType == typeof(string) && jsonElement.ValueKind == JsonValueKind.String)
            {
                return (TResult)(object)jsonElement.GetString()!;
            }

            // A number with a fractional part or out of range fails TryGetInt64 and falls through
            // to default.
            if (targetType == typeof(long) && jsonElement.ValueKind == JsonValueKind.Number &&
                jsonElement.TryGetInt64(out var longValue))
            {
                return (TResult)(object)longValue;
            }

            if (targetType == typeof(int) && jsonElement.ValueKind == JsonValueKind.Number &&
                jsonElement.TryGetInt32(out var intValue))
            {
                return (TResult)(object)intValue;
            }

            // Only the JSON literals true and false convert; the string "true" gives default.
            if (targetType == typeof(bool) && jsonElement.ValueKind == JsonValueKind.True)
            {
                return (TResult)(object)true;
            }

            if (targetType == typeof(bool) && jsonElement.ValueKind == JsonValueKind.False)
            {
                return (TResult)(object)false;
            }

            if (targetType == typeof(Guid) && jsonElement.ValueKind == JsonValueKind.String &&
                Guid.TryParse(jsonElement.GetString(), out var guidValue))
            {
                return (TResult)(object)guidValue;
            }
        }

        return default;
    }
}
