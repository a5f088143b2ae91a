/*
 * Parser outcomes whose EnumMember strings match the member names; Ok is the implicit 0, so an
 * uninitialized result reads as success.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum ParserResult
    {
        [EnumMember(Value = "Ok")]
        Ok,

        [EnumMember(Value = "Unexpected")]
        Unexpected,

        [EnumMember(Value = "FormatNotSupported")]
        FormatNotSupported,

        [EnumMember(Value = "PasswordProtected")]
        PasswordProtected
    }
}
