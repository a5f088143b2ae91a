/*
 * Reasons content is unsupported, serialized as lowercase EnumMember strings; Unknown = 0 is the
 * default.
 */
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum UnsupportedContentReason
    {
        [EnumMember(Value = "unknown")]
        Unknown = 0,

        [EnumMember(Value = "error")]
        Error,

        [EnumMember(Value = "encryption")]
        Encryption
    }
}
