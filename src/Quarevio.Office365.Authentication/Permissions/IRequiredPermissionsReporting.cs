/*
 * Lets an internal type report the permissions it needs.
 */
using System.Collections.Generic;

namespace Quarevio.Office365.Authentication.Permissions
{
    internal interface IRequiredPermissionsReporting
    {
        IEnumerable<Permission> RequiredPermissions();
    }
}
