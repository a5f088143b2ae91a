/*
 * Maps SemVersion to and from a JSON string. Reading uses SemVersionStyles.Any, so loose forms
 * such as "v1.2" are accepted; a JSON null becomes an empty string, which fails to parse.
 */
using Semver;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Quarevio.Core.JsonConverters;

public class SemVersionJsonConverter : JsonConverter<SemVersion>
{
    public override SemVersion Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return SemVersion.Parse((reader.GetString() ?? string.Empty), SemVersionStyles.Any);
    }

    public override void Write(Utf8JsonWriter writer, SemVersion value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString());
    }
}
