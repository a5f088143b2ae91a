/*
 * Pairs a task id with a status; the empty constructor leaves Id at zero and Status at its enum
 * default.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class AgentTaskSetModel
{
    public long Id { get; set; }

    public AgentTaskStatus Status { get; set; }

    public AgentTaskSetModel() { }

    public AgentTaskSetModel(long id, AgentTaskStatus status)
    {
        Id = id;
        Status = status;
    }
}
