/*
 * Plain holder for one directory user's identity fields and group names; every string and the
 * group list start empty rather than null.
 */
namespace Quarevio.Server.Definitions.ActiveDirectory;

public class UserInfo
{
    public List<string> SecurityGroups { get; set; } = [];
    public string DistinguishedName { get; set; } = string.Empty;
    public string Login { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string Sid { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;

    public override string ToString()
    {
        // Group names are joined with a bare comma and no space; an empty list leaves nothing
        // after the label.
        return $"DistinguishedName: {DistinguishedName}, DisplayName: {DisplayName}, Login: {Login}, Email: {Email}, Sid: {Sid}, Security groups: {string.Join(',', SecurityGroups)}";
    }
}
