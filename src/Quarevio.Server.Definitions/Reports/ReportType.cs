/*
 * Report kinds, implicitly numbered 0 to 7 in declared order, so reordering members shifts their
 * integer values.
 */
namespace Quarevio.Server.Definitions.Reports
{
    public enum ReportType
    {
        SecurityAudit,
        Overview,
        DataSecurity,
        Behavior,
        Workspace,
        RemoteWork,
        Dataflow,
        Devices
    }
}
