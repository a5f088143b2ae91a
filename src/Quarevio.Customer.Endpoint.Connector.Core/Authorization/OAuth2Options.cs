/*
 * Holds the OAuth2 client ID and secret; both may stay null.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

public class OAuth2Options
{
    public string? ClientId { get; set; }

    public string? ClientSecret { get; set; }
}
