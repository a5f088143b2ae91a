/*
 * Builds Graph clients that authenticate each request lazily through a callback. The callback
 * fetches a token from the token provider for the given tenant and permissions, records the tenant
 * id and domain parsed from that token, and adds the bearer and request-id headers. Permissions
 * are checked before a client is built: an empty set fails, and so does any permission whose
 * ResourceURI is not the Graph constant. AutenticatedTenantId and AutenticatedDomain stay unset
 * until the first request runs. Every later request through any client from this provider
 * overwrites them.
 */
using Microsoft.Graph;
using Microsoft.Identity.Client;
using Microsoft.Kiota.Abstractions;
using Quarevio.Office365.Authentication.Azure;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Office365.Authentication.Utility;
using Quarevio.Office365.Common.Definitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Graph
{
    public class GraphClientProvider : IGraphClientProvider
    {
        private IAzureTokenProvider TokenProvider { get; }

        public string AutenticatedTenantId { get; private set; }
        public string AutenticatedDomain { get; private set; }

        public GraphClientProvider(IAzureTokenProvider tokenProvider)
        {
            TokenProvider = tokenProvider;
        }

        public GraphServiceClient GetClient(string tenantId, IEnumerable<Permission> permissions)
        {
            if (!permissions.Any())
            {
                throw new AuthenticationException("No permission has been provided");
            }
            if (permissions.Any(x => x.ResourceURI != Resources.MSGraphAPI))
            {
                throw new DifferentResourcesAuthenticationException(string.Join("," + Environment.NewLine, permissions));
            }
            async Task AuthenticateRequestAsync(RequestInformation requestMessage)
            {
                // A token is requested on every request; this method keeps none of its own between
                // calls.
                var authResult = await TokenProvider.GetTokenAsync(tenantId, permissions);
                AutenticatedTenantId = authResult.ParseTenantId();
                AutenticatedDomain = authResult.ParseDomainfromUPN();
                requestMessage.Headers.Add("Authorization", "bearer " + authResult.AccessToken);
                requestMessage.Headers.Add(HttpRequestID.QuarevioHTTPRequest, HttpRequestID.GraphConnect);
            }
            var authenticationProvider = new DelegateAuthenticationProvider(AuthenticateRequestAsync);
            return new GraphServiceClient(MicrosoftOnlineRoute.GraphHttpClient(), authenticationProvider, API.GraphAPI);
        }
    }
}
