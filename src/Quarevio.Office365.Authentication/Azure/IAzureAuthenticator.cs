/*
 * Contract for acquiring an app-only token for a tenant and resource from app credentials.
 */
using Microsoft.Identity.Client;
using Quarevio.Office365.Authentication.Credentials;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Azure
{
    public interface IAzureAuthenticator
    {
        Task<AuthenticationResult> AuthenticateAppAsync(string tenantId, string resource, AzureAppCredentials credentials);
    }
}
