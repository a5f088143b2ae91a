namespace Quarevio.Server.Definitions.RestApi;

/// <summary>
/// Result code of an Active Directory operation, carried by ActiveDirectoryException. No caller names a code.
/// </summary>
public enum ActiveDirectoryResult
{
}
