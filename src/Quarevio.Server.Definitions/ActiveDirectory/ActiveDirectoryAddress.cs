namespace Quarevio.Server.Definitions.ActiveDirectory;

/// <summary>
///  Contains URI of the Active Directory server, username, and password.
/// </summary>
public class ActiveDirectoryAddress
{
    /// <summary>
    /// Every field starts empty, never null.
    /// </summary>
    public string Server { get; set; } = string.Empty;

    public string UserName { get; set; } = string.Empty;

    public string Password { get; set; } = string.Empty;
}
