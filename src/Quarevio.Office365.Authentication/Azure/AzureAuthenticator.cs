/*
 * Acquires an app-only token through the MSAL client-credentials flow for one tenant and resource,
 * using a client id and secret, and turns MSAL client-side failures into an
 * AuthenticationException.
 */
using Microsoft.Identity.Client;
using Quarevio.Office365.Authentication.Credentials;
using System;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Azure
{
    public class AzureAuthenticator : IAzureAuthenticator
    {
        public async Task<AuthenticationResult> AuthenticateAppAsync(string tenantId, string resource, AzureAppCredentials credentials)
        {
            try
            {
                var uri = new Uri(Definitions.Resources.AuthorityBase + tenantId);
                var confidentialClientApp = ConfidentialClientApplicationBuilder.Create(credentials.ClientId)
                    .WithAuthority(uri, true)
                    .WithClientSecret(credentials.ClientSecret)
                    .WithMicrosoftOnlineRoute()
                    .Build();

                // A resource R is requested as the single scope "R/.default", which asks for all
                // app permissions already granted on that resource.
                return await confidentialClientApp.AcquireTokenForClient(new[] { resource + "/.default" }).ExecuteAsync();
            }
            catch (MsalClientException ex)
            {
                // Only MsalClientException is wrapped here; every other exception propagates
                // unchanged.
                throw new System.Security.Authentication.AuthenticationException(
                    $"Failed to authenticate for tenant {tenantId}, resource {resource} and credentials {credentials}", ex);
            }
        }
    }
}
