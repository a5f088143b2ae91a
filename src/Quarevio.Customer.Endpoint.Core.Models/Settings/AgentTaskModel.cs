/*
 * Describes one agent task for a PC: its id, the owning PC id, the task type, an XML payload
 * string and a status.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class AgentTaskModel
{
    public long Id { get; set; }

    public long PcId { get; set; }

    public AgentTaskType Type { get; set; }

    public string Xml { get; set; }

    public AgentTaskStatus Status { get; set; }

    /// <summary>
    /// Leaves every property at its default (ids zero, Xml null), so a caller or serializer can
    /// fill the properties afterwards.
    /// </summary>
    public AgentTaskModel() { }

    public AgentTaskModel(long id, long pcId, AgentTaskType type, string xml, AgentTaskStatus status)
    {
        Id = id;
        PcId = pcId;
        Type = type;
        Xml = xml;
        Status = status;
    }
}
