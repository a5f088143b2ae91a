/*
 * Device rule for one hardware id, with a rule type and a description.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DeviceRuleModel
{
    public string HardwareId { get; set; }

    public string Description { get; set; }

    public DeviceRuleType RuleType { get; set; }

    public DeviceRuleModel(string hardwareId,
        string? description,
        DeviceRuleType ruleType)
    {
        HardwareId = hardwareId;
        // The parameter is nullable but the property is not annotated as nullable, so Description
        // can still hold null after construction.
        Description = description;
        RuleType = ruleType;
    }
}
