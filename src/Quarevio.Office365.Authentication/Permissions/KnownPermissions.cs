/*
 * Defines the application roles and the one delegated scope this library asks for, each tied to
 * its API's app id and address, and groups them into per-feature sets. Every property builds new
 * objects on each read, so setting Id or ResourceServicePrincipalId on a returned permission never
 * changes later reads. Permission compares by value, so two reads still compare equal.
 * RequiredScopeAccessAsUser is built from the same Graph constant that GraphClientProvider checks
 * against, so it passes that check.
 */
using Quarevio.Office365.Common.Definitions;
using System.Collections.Generic;

namespace Quarevio.Office365.Authentication.Permissions
{
    /// <summary>
    /// Provides lists of permission roles required by given action
    /// </summary>
    public static class KnownPermissions
    {
        /// <summary>
        /// The only permission here on the management API; the others target Graph or Exchange.
        /// </summary>
        public static Permission ReadAuditLog => new Permission(PermissionType.Role,
                                                                Resources.O365ManagementAPIAppId,
                                                                Resources.O365ManagementAPI,
                                                                "ActivityFeed.Read");

        public static Permission ReadAzureUsers => new Permission(PermissionType.Role,
                                                                  Resources.MSGraphAPIAppId,
                                                                  Resources.MSGraphAPI,
                                                                  "User.Read.All");

        public static Permission ReadWriteAzureUsers => new Permission(PermissionType.Role,
                                                                       Resources.MSGraphAPIAppId,
                                                                       Resources.MSGraphAPI,
                                                                       "User.ReadWrite.All");

        public static Permission ReadWriteAzureGroups => new Permission(PermissionType.Role,
                                                                        Resources.MSGraphAPIAppId,
                                                                        Resources.MSGraphAPI,
                                                                        "Group.ReadWrite.All");

        public static Permission ReadMail => new Permission(PermissionType.Role,
                                                            Resources.MSGraphAPIAppId,
                                                            Resources.MSGraphAPI,
                                                            "Mail.Read");

        public static Permission ReadWriteMail => new Permission(PermissionType.Role,
                                                                Resources.MSGraphAPIAppId,
                                                                Resources.MSGraphAPI,
                                                                "Mail.ReadWrite");

        /// <summary>
        /// Targets the Exchange API and is in none of the sets below, AllRequiredRoles included.
        /// </summary>
        public static Permission ExchangeManageAsApp => new Permission(PermissionType.Role,
                                                                Resources.ExchangeAPIAppId,
                                                                Resources.ExchangeAPI,
                                                                "Exchange.ManageAsApp");

        /// <summary>
        /// The only delegated scope; every other permission here is an application role.
        /// ServiceAccount and TenantDetails build their Graph clients with this scope through
        /// RequiredScopeAccessAsUser.
        /// </summary>
        public static Permission MsGraphAccessAsUser => new Permission(PermissionType.Scope,
                                                                       Resources.MSGraphAPIAppId,
                                                                       Resources.MSGraphAPI,
                                                                       "Directory.AccessAsUser.All");


        /// <summary>
        /// Each set property returns a new list on every read, so a caller that changes the list
        /// leaves later reads untouched.
        /// </summary>
        public static IEnumerable<Permission> RequiredRolesAuditLog => new List<Permission> { ReadAuditLog };
        public static IEnumerable<Permission> RequiredScopeAccessAsUser => new List<Permission> { MsGraphAccessAsUser };
        public static IEnumerable<Permission> RequiredRolesGroupManager => new List<Permission> { ReadWriteAzureGroups };
        public static IEnumerable<Permission> RequiredRolesUserMapping => new List<Permission> { ReadWriteAzureUsers };
        public static IEnumerable<Permission> RequiredRolesMailLogs => new List<Permission> { ReadMail };
        /// <summary>
        /// Holds one role for each feature set above but leaves out ReadAzureUsers, ReadWriteMail,
        /// ExchangeManageAsApp and the delegated scope. It mixes the management API with Graph, so
        /// GraphClientProvider would reject it as a whole.
        /// </summary>
        public static IEnumerable<Permission> AllRequiredRoles => new List<Permission> { ReadAuditLog, ReadWriteAzureUsers, ReadWriteAzureGroups, ReadMail };

    }
}
