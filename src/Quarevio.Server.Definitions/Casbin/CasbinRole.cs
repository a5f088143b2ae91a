/*
 * Declares the Casbin role names. Members take implicit values from zero in declaration order, so
 * inserting or reordering a member changes the number of every member after it.
 */
namespace Quarevio.Server.Definitions.Casbin;

/// <summary>
/// Casbin roles; CasbinRoleConstant splits them into high- and low-level roles.
/// </summary>
public enum CasbinRole
{
    Administrator,
    Auditor,
    PolicyEditor,
    SuperAdminEditor,
    SettingsEditor,
    WorkspaceAndCategorizationEditor,
    DataViewer,
    UserTreeManagementEditor,
    DeviceManagementViewer,
    DeviceManagementEditor,
    ShadowCopyRoleEditor,
    SharedLayoutsRoleEditor,
    PrivilegedAccessRoleEditor,
    UebaRoleViewer,
    InsightsRoleEditor,
    LogsViewer,
    InsightsViewer,
    InsightsEditor,
    PcsEditor,
    PcsViewer,
    ShadowCopyEditor,
    ShadowCopyViewer
}
