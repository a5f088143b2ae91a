/*
 * Reads tenant facts through a delegated Graph client built from the access-as-user scope.
 * TenantDisplayAsync returns the tenant id, the first initial verified domain and the display name
 * of the first organization. TenantVerifiedDomains returns the names of the first organization's
 * verified domains. The tenant id is read from the provider after the organization request,
 * because the provider records it only while authenticating a request. Missing organization or
 * domain data becomes an AuthenticationException, and denied or canceled Graph calls are rethrown
 * as the library's privilege and cancellation exceptions.
 */
using Microsoft.Graph;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Graph;
using Quarevio.Office365.Authentication.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Utility
{
    public static class TenantDetails
    {
        /// <summary>
        /// <para>Gets basic display information about tenant like initial name, used domain and display name.</para>
        /// </summary>
        /// <param name="tenantId">Tenant Id filter for request.</param>
        public static async Task<(string tenantId, string initialDomain, string displayName)> TenantDisplayAsync(
            IGraphClientProvider msGraphProvider,
            string tenantId = null)
        {
            try
            {

                if (msGraphProvider is null)
                {
                    throw new ArgumentNullException(nameof(msGraphProvider));
                }

                var graphClient = msGraphProvider.GetClient(tenantId, KnownPermissions.RequiredScopeAccessAsUser);

                var result = await graphClient.Organization.GetAsync();
                // When several organizations come back the first is taken, whereas ServiceAccount
                // requires exactly one.
                var organization = result.Value?.FirstOrDefault();
                if (organization is null)
                {
                    // The id in the message is the one the provider recorded during the request
                    // just made.
                    throw new AuthenticationException($"Tenant details has not been found for '{msGraphProvider.AutenticatedTenantId}'");
                }

                // An IsInitial of null counts as false, and the first domain marked initial is
                // chosen.
                var initialDomain = organization.VerifiedDomains.FirstOrDefault(x => x.IsInitial.GetValueOrDefault());
                if (initialDomain is null)
                {
                    throw new AuthenticationException($"Initial domain has not been found for '{msGraphProvider.AutenticatedTenantId}'");
                }
                // Returns the provider's recorded tenant id rather than the tenantId argument,
                // which may be null.
                return (msGraphProvider.AutenticatedTenantId, initialDomain.Name, organization.DisplayName);
            }
            catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Authorization_RequestDenied")
            {
                throw new InsufficientPrivilegesAuthenticationException(ex);
            }
            catch (ServiceException ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) is "access_denied" or "authentication_canceled")
            {
                throw new CanceledAuthenticationException("Authentication has been canceled during tenant information gathering", ex);
            }
        }

        /// <summary>
        /// <para>Gets verified domains in current tenant.</para>
        /// </summary>
        /// <param name="tenantId">Tenant Id filter for request.</param>
        public static async Task<IEnumerable<string>> TenantVerifiedDomains(
            IGraphClientProvider msGraphProvider,
            string tenantId = null,
            CancellationToken cancellationToken = default)
        {
            try
            {
                if (msGraphProvider is null)
                {
                    throw new ArgumentNullException(nameof(msGraphProvider));
                }

                var graphClient = msGraphProvider.GetClient(tenantId, KnownPermissions.RequiredScopeAccessAsUser);

                // The cancellation token is passed on to the Graph request, so canceling the token
                // can stop that call.
                var organizationPage = await graphClient.Organization
                                                        .GetAsync(cancellationToken: cancellationToken);
                if (organizationPage?.Value is null || organizationPage.Value.Count == 0)
                {
                    throw new AuthenticationException($"Organization data has not been found for '{msGraphProvider.AutenticatedTenantId}'");
                }
                // The names are selected lazily, so they are read when the caller enumerates the
                // result, after this try block has exited.
                return organizationPage.Value[0].VerifiedDomains.Select(x => x.Name);
            }
            catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Authorization_RequestDenied")
            {
                throw new InsufficientPrivilegesAuthenticationException(ex);
            }
            catch (ServiceException ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) is "access_denied" or "authentication_canceled")
            {
                // Same mapping as in TenantDisplayAsync, with a message naming the domain lookup.
                throw new CanceledAuthenticationException("Authentication has been canceled during getting verified domains from tenant", ex);
            }
        }
    }
}
