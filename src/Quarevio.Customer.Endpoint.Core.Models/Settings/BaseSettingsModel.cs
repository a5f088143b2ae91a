/*
 * Base for settings payloads; every derived model must set the shared endpoint settings at
 * initialization.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class BaseSettingsModel
{
    public required EndpointSettingsModel EndpointSettings { get; set; }
}
