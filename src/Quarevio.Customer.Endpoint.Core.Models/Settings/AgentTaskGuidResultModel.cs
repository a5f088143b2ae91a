/*
 * Holds one stored result of an agent task: its own id, the id of the task GUID row it belongs to,
 * and the result type and text.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class AgentTaskGuidResultModel
{
    public long Id { get; set; }

    public long AgentTaskGuidId { get; set; }

    public AgentTaskResultType Type { get; set; }

    public string Result { get; set; }

    /// <summary>
    /// Nullable, so a result can exist with no linked agent task id; the constructor passes null
    /// through unchanged.
    /// </summary>
    public long? AgentTaskId { get; set; }

    public AgentTaskGuidResultModel(
        long id,
        long agentTaskGuidId,
        AgentTaskResultType type,
        string result,
        long? agentTaskId)
    {
        Id = id;
        AgentTaskGuidId = agentTaskGuidId;
        Type = type;
        Result = result;
        AgentTaskId = agentTaskId;
    }
}
