/*
 * Groups CloudDriveType values: three SharePoint kinds count as SharePoint, and only the tenant
 * kind counts as OneDrive Business.
 */
using Quarevio.Definitions;

namespace Quarevio.Server.Definitions;

public static class CloudDriveTypeExtensions
{
    public static bool IsSharepoint(this CloudDriveType cloudDriveType) =>
        cloudDriveType is CloudDriveType.SharePointTenant or CloudDriveType.SharePointSiteTeam or CloudDriveType.SharePointFolder;

    public static bool IsOneDriveBusiness(this CloudDriveType cloudDriveType) =>
        cloudDriveType == CloudDriveType.OneDriveBusinessTenant;
}
