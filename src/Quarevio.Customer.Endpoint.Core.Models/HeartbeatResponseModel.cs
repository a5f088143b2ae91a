/*
 * Heartbeat reply with six plain string properties; the class sets no defaults, so each is null
 * until assigned.
 */
namespace Quarevio.Customer.Endpoint.Core.Models;

public class HeartbeatResponseModel
{
    public string GetAgentSettings { get; set; }
    public string GetClientSettings { get; set; }
    public string GetInstallerTask { get; set; }
    public string GetAgentTask { get; set; }
    public string GetRedirect { get; set; }
    public string GetFlags { get; set; }
}
