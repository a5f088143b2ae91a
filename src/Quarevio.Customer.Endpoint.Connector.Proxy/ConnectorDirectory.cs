/*
 * Two-option enum with no assigned values, so ExecutingAssembly is 0 and TemporaryDirectory 1.
 */
namespace Quarevio.Customer.Endpoint.Connector.Proxy
{
    public enum ConnectorDirectory
    {
        ExecutingAssembly,
        TemporaryDirectory
    }
}
