/*
 * Seven listed roles return false for root-only; every other role, including newly added ones,
 * returns true.
 */
namespace Quarevio.Server.Definitions.Casbin;

public static class CasbinRoleExtensions
{
    public static bool IsRoleRootOnly(this CasbinRole role) => role switch
    {
        CasbinRole.LogsViewer or 
            CasbinRole.InsightsViewer or
            CasbinRole.InsightsEditor or
            CasbinRole.PcsEditor or
            CasbinRole.PcsViewer or
            CasbinRole.ShadowCopyEditor or
            CasbinRole.ShadowCopyViewer => false,
        _ => true,
    };
}
