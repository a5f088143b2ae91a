/*
 * Activation functions named by lowercase EnumMember strings; Linear is 0, so it is the default
 * value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum NNActivationFunction {
        [EnumMember(Value = "linear")]
        Linear = 0,

        [EnumMember(Value = "relu")]
        Relu,

        [EnumMember(Value = "sigmoid")]
        Sigmoid
    }
}
