/*
 * Image-detection outcomes whose EnumMember strings equal the member names; they are numbered
 * Skipped = 0 through TextDocument = 4, so a default value reads as Skipped.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum ImageDetectionResult
    {
        [EnumMember(Value = "Skipped")]
        Skipped = 0,

        [EnumMember(Value = "CommonImage")]
        CommonImage,
        
        [EnumMember(Value = "DocumentWithScans")]
        DocumentWithScans,

        [EnumMember(Value = "ImagesForOcrFallback")]
        ImagesForOcrFallback,

        [EnumMember(Value = "TextDocument")]
        TextDocument
    }
}
