/*
 * Output functions named by lowercase EnumMember strings; Softmax is 0, so it is the default
 * value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum NNOutputFunction {
        [EnumMember(Value = "softmax")]
        Softmax = 0,

        [EnumMember(Value = "argmax")]
        Argmax,

        [EnumMember(Value = "logits")]
        Logits
    }
}
