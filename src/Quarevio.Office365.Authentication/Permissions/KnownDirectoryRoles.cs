/*
 * Holds a directory role template id constant; the same string appears as
 * RoleTemplates.ExchangeAdministrator in Definitions.
 */
namespace Quarevio.Office365.Authentication.Permissions
{
    public static class KnownDirectoryRoles
    {
        //Microsoft-defined administrator roles
        //See: https://docs.microsoft.com/en-us/azure/active-directory/users-groups-roles/roles-permissions-reference

        public const string ExchangeAdminRoleTemplateId = "29232cdf-9323-42fd-ade2-1d097af3e4de";
    }
}
