/*
 * Splits CasbinRole values into a fixed high-level list and all remaining roles.
 */
namespace Quarevio.Server.Definitions.Casbin;

public static class CasbinRoleConstant
{
    /// <summary>
    /// Recomputed on every access from all enum values minus HighLevelRoles, so any newly added
    /// role counts as low-level unless listed below.
    /// </summary>
    public static IEnumerable<CasbinRole> LowLevelRoles => Enum.GetValues(typeof(CasbinRole))
        .Cast<CasbinRole>()
        .Where(r => !HighLevelRoles.Contains(r));

    /// <summary>
    /// Declared after LowLevelRoles, but it is read only when that query runs, after static
    /// initialization.
    /// </summary>
    private static readonly CasbinRole[] HighLevelRoles = [
        CasbinRole.Administrator,
        CasbinRole.Auditor,
        CasbinRole.PolicyEditor,
        CasbinRole.SuperAdminEditor,
        CasbinRole.SettingsEditor,
        CasbinRole.WorkspaceAndCategorizationEditor,
        CasbinRole.DataViewer,
        CasbinRole.UserTreeManagementEditor,
        CasbinRole.DeviceManagementViewer,
        CasbinRole.DeviceManagementEditor,
        CasbinRole.ShadowCopyRoleEditor,
        CasbinRole.SharedLayoutsRoleEditor,
        CasbinRole.PrivilegedAccessRoleEditor,
        CasbinRole.UebaRoleViewer,
        CasbinRole.InsightsRoleEditor
    ];
}
