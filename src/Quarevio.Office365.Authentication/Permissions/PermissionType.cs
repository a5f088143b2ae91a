/*
 * Two permission kinds, Scope and Role, with no explicit values.
 */
namespace Quarevio.Office365.Authentication.Permissions
{
    public enum PermissionType
    {
        Scope,
        Role
    }
}
