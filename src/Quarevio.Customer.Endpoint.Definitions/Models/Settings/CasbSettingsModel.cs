/*
 * Carries connection parameters for a CASB integration together with customer identity and proxy
 * settings, the proxy defaulting to a new instance.
 */
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class CasbSettingsModel
{
    public string ClientId { get; set; }
    public string Tenant { get; set; }
    public string ApiUrl { get; set; }
    public string EndpointCertificate { get; set; }
    public string EndpointScope { get; set; }
    public CustomerSettingsModel Customer { get; set; }
    public ProxySettingsModel Proxy { get; set; } = new ProxySettingsModel();
    /// <summary>
    /// Defaults to the literal "$PCID" unless a caller assigns another value.
    /// </summary>
    public string EndpointId { get; set; } = "$PCID";
}
