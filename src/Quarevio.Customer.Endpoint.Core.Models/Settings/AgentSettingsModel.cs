/*
 * Agent settings: the shared endpoint settings from the base class plus a deactivation model, and
 * both must be set at initialization.
 */
using Quarevio.Customer.Endpoint.Definitions.Models.Settings;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class AgentSettingsModel : BaseSettingsModel
{
    public required Definitions.Models.Settings.EndpointDeactivationModel EndpointDeactivation { get; set; }
}
