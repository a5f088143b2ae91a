/*
 * Reads an int64 from a JSON element and maps JSON null to null; any other non-number kind makes
 * GetInt64 throw.
 */
using System.Text.Json;

namespace Quarevio.Core.Json;

public static class JsonElementExtensions
{
    public static long? GetNullableInt64(this JsonElement obj)
    {
        if (obj.ValueKind == JsonValueKind.Null)
        {
            return null;
        }
        return obj.GetInt64();
    }
}
