namespace Quarevio.Server.Definitions.ActiveDirectory;

/// <summary>
/// Organization unit represents either Active Directory group or SID.
/// </summary>
public class SecurityGroup
{
    /// <summary>
    /// The path from the top of the hierarchy down to this group, one entry per level.
    /// </summary>
    public List<string> PathLevels { get; set; } = [];
    public string DisplayName { get; set; } = string.Empty;
    public string FullName { get; set; } = string.Empty;
}
