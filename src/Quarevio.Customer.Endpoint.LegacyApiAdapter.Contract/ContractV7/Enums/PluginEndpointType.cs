/*
 * Separates client endpoints from agent endpoints; because numbering starts at 1, the default
 * value 0 names no member.
 */
namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Enums
{
    public enum PluginEndpointType
    {
        Client = 1,
        Agent = 2
    }
}
