/*
 * Carries an agent task id, a file name and a result type, all set by the constructor without
 * checks, so fileName may be null.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class AgentTaskGuidResultSetModel
{
    public long AgentTaskId { get; set; }

    public string FileName { get; set; }

    public AgentTaskResultType Type { get; set; }

    public AgentTaskGuidResultSetModel(long agentTaskId, string fileName, AgentTaskResultType type)
    {
        AgentTaskId = agentTaskId;
        FileName = fileName;
        Type = type;
    }
}
