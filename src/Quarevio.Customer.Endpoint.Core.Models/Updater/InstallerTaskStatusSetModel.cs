/*
 * Install status report with an optional reason, which is null when none is given.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class InstallerTaskStatusSetModel
{
    public AgentInstallState Status { get; set; }

    public AgentInstallReason? Reason { get; set; }
}
