/*
 * Adds one EndpointDeactivationAction value to the shared SettingsModelBase members.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class EndpointDeactivationModel : SettingsModelBase
    {
        public EndpointDeactivationAction Client { get; set; }
    }
}
