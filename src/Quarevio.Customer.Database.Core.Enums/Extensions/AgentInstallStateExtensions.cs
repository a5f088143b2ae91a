/*
 * Counts an agent install state as active when its value is at or below Enrolled, so it depends on
 * AgentInstallState member order.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Database.Core.Extensions;

public static class AgentInstallStateExtensions
{
    public static bool IsActive(this AgentInstallState agentInstallState) => agentInstallState <= AgentInstallState.Enrolled;
}
