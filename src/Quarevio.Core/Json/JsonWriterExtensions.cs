/*
 * Writes numbers as named JSON properties, so the writer must be inside an object. A null value is
 * written as an explicit null property rather than left out.
 */
using System.Text.Json;

namespace Quarevio.Core.Json;

public static class JsonWriterExtensions
{
    public static void WriteNumber(this Utf8JsonWriter writer, string name, long? value)
    {
        if (value.HasValue)
        {
            writer.WriteNumber(name, value.Value);
        }
        else
        {
            writer.WriteNull(name);
        }
    }

    /// <summary>
    /// An empty sequence still writes the property, as [].
    /// </summary>
    public static void WriteNumberArray(this Utf8JsonWriter writer, string name, IEnumerable<long> values)
    {
        writer.WritePropertyName(name);
        writer.WriteStartArray();
        foreach (var item in values)
        {
            writer.WriteNumberValue(item);
        }
        writer.WriteEndArray();
    }
}
