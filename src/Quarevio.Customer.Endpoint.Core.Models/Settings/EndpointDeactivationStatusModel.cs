/*
 * Settings payload holding only the client's deactivation action.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class EndpointDeactivationStatusModel : SettingsModelBase
{
    public EndpointDeactivationAction Client { get; set; }
}
