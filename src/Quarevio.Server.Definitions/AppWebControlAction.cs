using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions;

/// <summary>
/// Represents a context of a rule.
/// </summary>
public enum AppWebControlAction
{
    /// <summary>
    /// The lowercase names are the serialized form.
    /// </summary>
    [EnumMember(Value = "allow")]
    Allow = 1,
    [EnumMember(Value = "deny")]
    Deny = 2,
}
