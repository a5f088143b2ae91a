using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quarevio.Definitions.Content;

/// <summary>
/// Serialized through StringEnumConverter, so JSON carries the EnumMember text (for example
/// "threshold") rather than the number, and that text must stay stable for stored data to read
/// back. Numeric values follow declaration order from Undefined = 0, so a new member goes at the
/// end. Undefined is the default for an unset field.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum PartialMatchReason
{
    /// <summary>
    /// The reason wasn't specified.
    /// </summary>
    [EnumMember(Value = "undefined")]
    Undefined = 0,

    /// <summary>
    /// The distance-based classifier hit didn't reach the classifier inclusion threshold.
    /// </summary>
    [EnumMember(Value = "threshold")]
    ThresholdNotMet,

    /// <summary>
    /// The distance-based classifier hit did meet the threshold but there wasn't corresponding validation content.
    /// </summary>
    [EnumMember(Value = "distance")]
    DistanceNotMet,

    /// <summary>
    /// The distance-based classifier hit did meet the threshold but the content failed validation pass.
    /// </summary>
    [EnumMember(Value = "validation")]
    ValidationError,

    /// <summary>
    /// The expression-based classifier hit didn't match the content.
    /// </summary>
    [EnumMember(Value = "missingData")]
    MissingData,

    /// <summary>
    /// The expression-based classifier hit didn't match the fileType.
    /// </summary>
    [EnumMember(Value = "fileType")]
    MissingFileType,

    /// <summary>
    /// The expression-based classifier hit didn't match the 3rdParty classification.
    /// </summary>
    [EnumMember(Value = "thirdParty")]
    Missing3rdPartyClassification,

    /// <summary>
    /// The expression-based classifier hit didn't match a context value.
    /// </summary>
    [EnumMember(Value = "context")]
    MissingContext,
}
