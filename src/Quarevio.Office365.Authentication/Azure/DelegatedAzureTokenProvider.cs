/*
 * Obtains a delegated user token through an MSAL public client, silently from the first cached
 * account or interactively when MSAL requires the user, and keeps the last token for reuse. Each
 * call first checks whether that token already fits the tenant, permissions and expiry. Otherwise
 * it requests one fixed scope and then checks the returned token's resource, permissions and
 * expiry.
 */
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Office365.Authentication.Utility;

namespace Quarevio.Office365.Authentication.Azure
{
    public class DelegatedAzureTokenProvider : IAzureTokenProvider
    {
        protected string AuthenticationAppId { get; }
        protected AuthenticationResult Token { get; set; }

        /// <summary>
        /// Passed to both the silent and the interactive acquisition.
        /// </summary>
        protected CancellationToken CancelToken { get; }

        public DelegatedAzureTokenProvider(string authenticationAppId, CancellationToken cancellationToken = default)
        {
            AuthenticationAppId = authenticationAppId;
            CancelToken = cancellationToken;
        }

        public async Task<AuthenticationResult> GetTokenAsync(string tenantId, IEnumerable<Permission> permissions)
        {
            if (!permissions.Any()) throw new AuthenticationException("No permission has been provided");

            var resource = permissions.First().Resource;
            if (!permissions.All(x => x.Resource == resource))
            {
                throw new DifferentResourcesAuthenticationException(string.Join("," + Environment.NewLine, permissions));
            }

            //reuse of token, if it has valid permissions, belongs to the right tenant, has the right resource and is valid
            if (Token != null)
            {
                // A null tenant accepts the cached token for any tenant, and reuse needs only an
                // expiry still in the future, with no safety margin.
                if ((tenantId == null || tenantId == Token.ParseTenantId()) //handle for legacy call of office365 authautentication command
                    && Token.VerifyPermissions(permissions)
                    && Token.ExpiresOn > DateTimeOffset.Now) return Token;
            }

            // A null tenant falls back to the "common" authority.
            var authority = new Uri(Definitions.Resources.AuthorityBase + (tenantId ?? "common"));
            var application = PublicClientApplicationBuilder.Create(AuthenticationAppId)
                .WithAuthority(authority)
                .WithDefaultRedirectUri()
                .WithMicrosoftOnlineRoute()
                .Build();

            // The same single scope is requested whatever permissions are asked for; the checks
            // below decide whether the result can be used.
            var scopes = new[] { KnownPermissions.MsGraphAccessAsUser.Name };

            try
            {
                var accounts = await application.GetAccountsAsync();
                // With no cached account, FirstOrDefault gives null, so MSAL throws
                // MsalUiRequiredException and the call moves to the interactive prompt.
                Token = await application.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).ExecuteAsync(CancelToken);
            }
            catch (MsalUiRequiredException ex)
            {
                Token = await application.AcquireTokenInteractive(scopes).WithClaims(ex.Claims).WithMicrosoftOnlineRoute().ExecuteAsync(CancelToken);
            }

            // Token is assigned before these checks, so a rejected token stays in the property and
            // is tested again by the reuse check on the next call.
            if (Token.GetResource() != resource.ToString())
            {
                throw new AuthenticationException($"No token found for resource {resource}.");
            }

            if (!Token.VerifyPermissions(permissions))
            {
                throw new MissingPermissionsAuthenticationException($"The provided app credential for tenant '{Token.ParseTenantId()}/{Token.ParseDomainfromUPN()}' and resource '{resource}' does not have the required permissions: {string.Join(",", permissions)}, {Environment.NewLine}Token payload: {JWTParser.GetTokenPayload(Token.AccessToken)}");
            }

            if (Token.ExpiresOn < DateTimeOffset.Now) throw new TokenExpiredAuthenticationException($"Token expired on {Token.ExpiresOn}");

            return Token;
        }
    }
}
