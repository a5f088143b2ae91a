/*
 * Each public operation rejects a null provider, gets a Graph client with the delegated
 * access-as-user scope, finds the application by appId through a filtered query, and then acts.
 * Errors are translated the same way throughout: Authorization_RequestDenied becomes
 * InsufficientPrivilegesAuthenticationException, while access_denied or authentication_canceled
 * become CanceledAuthenticationException. The first filter accepts any exception type, the second
 * only ServiceException. Creation asks for a client in the given tenant, while the permission
 * update and deletion pass a null tenant.
 */
using Microsoft.Graph;
using Microsoft.Graph.Applications.Item.AddPassword;
using Microsoft.Graph.Models;
using Quarevio.Office365.Authentication.Credentials;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Graph;
using Quarevio.Office365.Authentication.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Application = Microsoft.Graph.Models.Application;
using Permission = Quarevio.Office365.Authentication.Permissions.Permission;
using ApplicationDefinitions = Quarevio.Office365.Authentication.Definitions.Application;

namespace Quarevio.Office365.ActiveDirectory.Utility
{
    /// <summary>
    /// The Azure application the product works with as app-only client: created or checked, given a new client secret,
    /// granted the application permissions and directory roles it needs, and deleted, all with the delegated scope of
    /// the signed-in administrator.
    /// </summary>
    public static class ApplicationManager
    {
        /// <summary>
        /// Creates the application (with its service principal) when appId is null, else checks the one with that appId
        /// exists; either way adds a new client secret and returns the credentials holding it.
        /// </summary>
        public static async Task<AzureAppCredentials> CreateCheckApplicationAsync(IGraphClientProvider graphProvider, string appId, string tenantId)
        {
            try
            {
                if (graphProvider == null) { throw new NullReferenceException("Delegated Microsoft Graph Provider is null"); }

                // Unlike the other two operations, creation passes the caller's tenantId to
                // GetClient.
                var client = graphProvider.GetClient(tenantId, KnownPermissions.RequiredScopeAccessAsUser);

                // A null appId creates a new application named with the prefix plus the UTC time
                // in yyyy-MM-dd HH:mm:ss form, registered as a public client with the native reply
                // URL. Any other appId must already exist, or
                // NotExistingApplicationAuthenticationException is thrown.
                var application = appId is null
                    ? await client.Applications.PostAsync(new Application
                    {
                        DisplayName = ApplicationDefinitions.NamePrefix + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"),
                        PublicClient = new PublicClientApplication { RedirectUris = new List<string> { ApplicationDefinitions.ReplyUrlNativeApp } }
                    })
                    : await FindApplicationAsync(client, appId)
                      ?? throw new NotExistingApplicationAuthenticationException($"Application '{appId}' has not been found");

                // With create: true, the application is sure to have a service principal in the
                // tenant, made when the lookup finds none; the returned principal is not used
                // here.
                await GetServicePrincipalAsync(client, application.AppId, create: true);

                // The application is addressed by its object Id, not its AppId. Each call adds one
                // more password credential, named with the UTC date, and leaves existing secrets
                // in place.
                var secret = await client.Applications[application.Id].AddPassword.PostAsync(new AddPasswordPostRequestBody
                {
                    PasswordCredential = new PasswordCredential { DisplayName = "Quarevio " + DateTime.UtcNow.ToString("yyyy-MM-dd") }
                });

                // The tenant id is known only once a request has attached a token.
                return new AzureAppCredentials(graphProvider.AutenticatedTenantId, application.AppId, secret.SecretText);
            }
            catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Authorization_RequestDenied")
            {
                // The original Graph error is kept as the inner exception, whichever call above
                // raised it.
                throw new InsufficientPrivilegesAuthenticationException(ex);
            }
            catch (ServiceException ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) is "access_denied" or "authentication_canceled")
            {
                throw new CanceledAuthenticationException("Authentication has been canceled during application creation", ex);
            }
        }

        /// <summary>
        /// Adds the permissions to the application's required resource access and grants its roles (admin consent: app
        /// role assignments), then makes its service principal a member of the directory roles given by template id.
        /// What is already granted stays. Works in the tenant signed in to.
        /// </summary>
        public static async Task UpdatePermissionsAsync(IGraphClientProvider graphProvider, string appId, IEnumerable<Permission> permissions, IEnumerable<string> additionalRoles)
        {
            try
            {
                if (graphProvider == null) { throw new NullReferenceException("Delegated Microsoft Graph Provider is null"); }

                var client = graphProvider.GetClient(null, KnownPermissions.RequiredScopeAccessAsUser);

                var application = await FindApplicationAsync(client, appId)
                                  ?? throw new NotExistingApplicationAuthenticationException($"Application '{appId}' has not been found");
                // The principal is needed for its object Id, which the app role assignments and
                // the directory role membership below use.
                var servicePrincipal = await GetServicePrincipalAsync(client, appId, create: true);

                // Permission ids and resource service principals are looked up by name in the tenant.
                foreach (var permission in permissions)
                {
                    // The resource's string form is looked up as an appId. create: false makes a
                    // missing resource come back null, which is then reported as an unknown
                    // permission rather than created.
                    var resource = await GetServicePrincipalAsync(client, permission.Resource.ToString(), create: false)
                                   ?? throw new UnknownPermissionAuthenticationException($"Resource of {permission} has not been found in tenant");
                    // This loop writes ids into the caller's Permission objects, and the later
                    // loops read them back. So permissions must yield the same objects each time
                    // it is enumerated, because it is enumerated three times.
                    permission.ResourceServicePrincipalId = Guid.Parse(resource.Id);
                    // Roles are matched against the resource's app roles and delegated permissions
                    // against its OAuth2 scopes, both by Value equal to the permission's Name.
                    // When nothing matches, Id is null.
                    permission.Id = permission.IsRole()
                        ? resource.AppRoles?.FirstOrDefault(r => r.Value == permission.Name)?.Id
                        : resource.Oauth2PermissionScopes?.FirstOrDefault(s => s.Value == permission.Name)?.Id;
                    if (!permission.ReadyForCreation())
                    {
                        throw new UnknownPermissionAuthenticationException($"Permission {permission} is not known by its resource");
                    }
                }

                // The application's existing list is the starting point, so entries are only ever
                // added; a null list counts as empty.
                var access = application.RequiredResourceAccess ?? new List<RequiredResourceAccess>();
                foreach (var permission in permissions)
                {
                    // There is one entry per resource, matched on ResourceAppId ignoring case; for
                    // example, two roles of the same resource land in the same entry.
                    var resourceAccess = access.FirstOrDefault(a => string.Equals(a.ResourceAppId, permission.Resource.ToString(), StringComparison.OrdinalIgnoreCase));
                    if (resourceAccess is null)
                    {
                        access.Add(resourceAccess = new RequiredResourceAccess { ResourceAppId = permission.Resource.ToString(), ResourceAccess = new List<ResourceAccess>() });
                    }
                    // An Id already listed is skipped, so running again with the same permissions
                    // sends back an unchanged list.
                    if (!resourceAccess.ResourceAccess.Any(r => r.Id == permission.Id))
                    {
                        // Role marks an application permission and Scope a delegated one, in the
                        // form Graph expects.
                        resourceAccess.ResourceAccess.Add(new ResourceAccess { Id = permission.Id, Type = permission.IsRole() ? "Role" : "Scope" });
                    }
                }
                // The PATCH sends the whole merged list, which replaces the application's list on
                // the server.
                await client.Applications[application.Id].PatchAsync(new Application { RequiredResourceAccess = access });

                // Existing assignments are read once, before any are added; a null response counts
                // as none.
                var assignments = (await client.ServicePrincipals[servicePrincipal.Id].AppRoleAssignments.GetAsync())?.Value ?? new List<AppRoleAssignment>();
                foreach (var role in permissions.Where(p => p.IsRole()))
                {
                    // An assignment counts as present only when both the role id and the resource
                    // principal match.
                    if (!assignments.Any(a => a.AppRoleId == role.Id && a.ResourceId == role.ResourceServicePrincipalId))
                    {
                        await client.ServicePrincipals[servicePrincipal.Id].AppRoleAssignments.PostAsync(new AppRoleAssignment
                        {
                            PrincipalId = Guid.Parse(servicePrincipal.Id),
                            ResourceId = role.ResourceServicePrincipalId,
                            AppRoleId = role.Id
                        });
                    }
                }

                // A null additionalRoles adds no directory roles.
                foreach (var templateId in additionalRoles ?? Enumerable.Empty<string>())
                {
                    // A directory role exists in the tenant only once it has been activated from its template.
                    var rolesPage = await client.DirectoryRoles.GetAsync(r => r.QueryParameters.Filter = $"roleTemplateId eq '{templateId}'");
                    // When no activated role matches the template, posting one activates it, and
                    // the new role's Id is used for the membership.
                    var role = rolesPage?.Value?.FirstOrDefault()
                               ?? await client.DirectoryRoles.PostAsync(new DirectoryRole { RoleTemplateId = templateId });
                    try
                    {
                        // Membership is added by reference, pointing at the service principal's
                        // directory object on Graph v1.0.
                        await client.DirectoryRoles[role.Id].Members.Ref.PostAsync(new ReferenceCreate { OdataId = "https://graph.microsoft.com/v1.0/directoryObjects/" + servicePrincipal.Id });
                    }
                    catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Request_BadRequest")
                    {
                        //Request_BadRequest - service principal is in the role already.
                    }
                }
            }
            catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Authorization_RequestDenied")
            {
                throw new InsufficientPrivilegesAuthenticationException(ex);
            }
            catch (ServiceException ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) is "access_denied" or "authentication_canceled")
            {
                throw new CanceledAuthenticationException("Authentication has been canceled during application permissions update", ex);
            }
        }

        /// <summary>
        /// Deletes the application with the given appId (its service principal goes with it).
        /// </summary>
        /// <returns>True if the application has been found and deleted, otherwise false</returns>
        public static async Task<bool> DeleteApplicationAsync(IGraphClientProvider graphProvider, string appId)
        {
            try
            {
                if (graphProvider == null) { throw new NullReferenceException("Delegated Microsoft Graph Provider is null"); }

                var client = graphProvider.GetClient(null, KnownPermissions.RequiredScopeAccessAsUser);

                // No match returns false rather than throwing, unlike the NotExisting exception in
                // the other two operations.
                var application = await FindApplicationAsync(client, appId);
                if (application is null)
                {
                    return false;
                }

                // The delete is addressed by object Id, which the lookup above supplies.
                await client.Applications[application.Id].DeleteAsync();
                return true;
            }
            catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Authorization_RequestDenied")
            {
                throw new InsufficientPrivilegesAuthenticationException(ex);
            }
            catch (ServiceException ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) is "access_denied" or "authentication_canceled")
            {
                throw new CanceledAuthenticationException("Authentication has been canceled during application deletion", ex);
            }
        }

        private static async Task<Application> FindApplicationAsync(GraphServiceClient client, string appId)
        {
            // Single quotes are doubled, which is how OData escapes them inside a string literal:
            // o'x becomes 'o''x'. The first result is taken, or null when the page or its list is
            // missing or empty.
            var page = await client.Applications.GetAsync(r => r.QueryParameters.Filter = $"appId eq '{appId?.Replace("'", "''")}'");
            return page?.Value?.FirstOrDefault();
        }

        private static async Task<ServicePrincipal> GetServicePrincipalAsync(GraphServiceClient client, string appId, bool create)
        {
            var page = await client.ServicePrincipals.GetAsync(r => r.QueryParameters.Filter = $"appId eq '{appId?.Replace("'", "''")}'");
            var servicePrincipal = page?.Value?.FirstOrDefault();
            // With create false, a missing principal comes back as null, and the caller at the
            // permission loop turns that into its own error.
            if (servicePrincipal is null && create)
            {
                servicePrincipal = await client.ServicePrincipals.PostAsync(new ServicePrincipal { AppId = appId });
            }
            return servicePrincipal;
        }
    }
}
