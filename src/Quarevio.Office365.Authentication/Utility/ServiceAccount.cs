/*
 * Provisions and removes a dedicated service user through a delegated Graph client.
 * CreateCheckAsync activates the Exchange administrator directory role if needed. It then either
 * re-enables and re-passwords a user found by exact principal name or creates a new user on the
 * tenant's default domain. Finally it adds that user to the role and returns the credentials.
 * DeleteAsync finds a user the same way and deletes the first match. Both build their client from
 * the access-as-user scope and rethrow denied or canceled Graph calls as the library's own
 * exceptions.
 */
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Quarevio.Office365.Authentication.Credentials;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Graph;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Utility.Extensions;
using Quarevio.Utility.Security;
using System;
using System.Security;
using System.Threading.Tasks;
using ServiceAccountDefinitions = Quarevio.Office365.Authentication.Definitions.ServiceAccount;

namespace Quarevio.Office365.Authentication.Utility
{
    public static class ServiceAccount
    {
        /// <summary>
        /// <para>Creates service account with <see cref="Office365UserAccount"/> and sets it in condition that follows:</para>
        /// <para> - Creates if do not exists and userPrincipalName empty</para>
        /// <para> - Sets directory role 'Exchange administrator' if not set</para>
        /// <para> - Enable account if not active and userPrincipalName inserted</para>
        /// </summary>
        /// <param name="tenantId">Tenant id of organization in which account will be made</param>
        /// <returns>Office365UserAccount with account and password of newly created service account</returns>
        public static async Task<Office365UserAccount> CreateCheckAsync(IGraphClientProvider delegatedGraphProvider, string upn = null, string tenantId = null)
        {
            try
            {
                if (delegatedGraphProvider == null) { throw new NullReferenceException("Delegated Microsoft Graph Provider is null"); }

                var client = delegatedGraphProvider.GetClient(tenantId, KnownPermissions.RequiredScopeAccessAsUser);

                // Graph lists a directory role only once it has been activated, so an empty result
                // here means the role is not yet in use in the tenant.
                var rolesPage = await client.DirectoryRoles
                                                           .GetAsync(r => r.QueryParameters.Filter = $"roleTemplateId eq '{KnownDirectoryRoles.ExchangeAdminRoleTemplateId}'");

                // A null or empty page both lead to posting the template, which activates the
                // role. Otherwise the first match is used.
                var exchangeRole = rolesPage?.Value?.Count == 0 || rolesPage?.Value is null
                                    ? await client.DirectoryRoles
                                                                 .PostAsync(new DirectoryRole { RoleTemplateId = KnownDirectoryRoles.ExchangeAdminRoleTemplateId })
                                    : rolesPage.Value[0];
                User user = null;

                // One password serves both paths: it is set on a found user by the patch or on a
                // new user at creation. The same SecureString is returned in the credentials.
                var password = GenerateStrongOffice365Password();
                var passwordProfile = new PasswordProfile
                {
                    Password = password.ToUnsecureString(),
                    ForceChangePasswordNextSignIn = false
                };

                // A null or empty upn skips the lookup, so a new user is always created.
                if (!string.IsNullOrEmpty(upn))
                {
                    // Single quotes are doubled because OData string literals escape a quote that
                    // way. Without it, a name containing a quote would end the literal early.
                    var usersPage = await client.Users
                                                      .GetAsync(r => r.QueryParameters.Filter = $"userPrincipalName eq '{upn.Replace("'", "''")}'");
                    // Exactly one match is required. Zero or several matches leave user null and
                    // fall through to creating a fresh account.
                    if (usersPage?.Value is not null && usersPage.Value.Count == 1)
                    {
                        user = usersPage.Value[0];

                        var userDetails = new User
                        {
                            AccountEnabled = true,
                            PasswordProfile = passwordProfile
                        };
                        // The patch enables the account and resets its password to the one just
                        // generated, so the returned credentials can sign in even when the old
                        // password is unknown.
                        await client.Users[user.Id].PatchAsync(userDetails);
                    }
                }

                string domain = null;
                // Account has not been found, so we'll create it.
                if (user is null)
                {
                    var organizations = await client.Organization.GetAsync();
                    if (organizations?.Value is not null && organizations.Value.Count == 1)
                    {
                        var organization = organizations.Value[0];

                        // Entries with no IsDefault value are skipped, and if several are marked
                        // default the last one wins.
                        foreach (var item in organization.VerifiedDomains)
                        {
                            if (item.IsDefault.HasValue)
                            {
                                if (item.IsDefault.Value)
                                {
                                    domain = item.Name;
                                }
                            }
                        }
                    }

                    // Reached when the organization query returns zero or more than one
                    // organization, or when no verified domain is marked default.
                    if (domain is null)
                    {
                        throw new AuthenticationException("Default domain has not been found in Organization");
                    }

                    // The nickname is the configured prefix, an underscore and a new GUID, so a
                    // prefix P gives P_<guid>@<default domain> and each created account gets a
                    // distinct principal name.
                    var mailNickname = $"{ServiceAccountDefinitions.UPNPrefix}_{Guid.NewGuid()}";

                    user = new User
                    {
                        MailNickname = mailNickname,
                        UserPrincipalName = mailNickname + "@" + domain,
                        DisplayName = ServiceAccountDefinitions.DisplayName,
                        AccountEnabled = true,
                        PasswordProfile = passwordProfile
                    };

                    // The local object is replaced by Graph's response, so user.Id is filled for
                    // the role-membership step below.
                    user = await client.Users.PostAsync(user);
                }

                // The tenant id is the one the provider recorded while authenticating the Graph
                // calls above, so it is set even when tenantId was null.
                Office365UserAccount credentials = new Office365UserAccount(delegatedGraphProvider.AutenticatedTenantId, user.UserPrincipalName, password);

                try
                {
                    // Membership is added by posting a reference to the user's directory object.
                    // This runs for found and created users alike.
                    await client.DirectoryRoles[exchangeRole.Id].Members.Ref.PostAsync(new ReferenceCreate { OdataId = "https://graph.microsoft.com/v1.0/directoryObjects/" + user.Id });
                }
                catch (Exception ex) when
                    (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Request_BadRequest")
                {
                    //Request_BadRequest - account is in current role so everything is correct.
                }

                return credentials;

            }
            catch (Exception ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) == "Authorization_RequestDenied")
            {
                // A denied request anywhere above, from the role lookup to the membership step, is
                // rethrown as an insufficient-privileges error wrapping the original.
                throw new InsufficientPrivilegesAuthenticationException(ex);
            }
            catch (ServiceException ex) when (AuthenticationException.ParseMicrosoftGraphErrorCode(ex) is "access_denied" or "authentication_canceled")
            {
                // Only ServiceException is matched here, so a cancellation code carried by any
                // other exception type passes through unchanged.
                throw new CanceledAuthenticationException("Authentication has been canceled during tenant information gathering", ex);
            }
        }

        /// <summary>
        /// <para>Deletes account with given user principal name.</para>
        /// </summary>
        /// <param name="tenantId">Tenant id of organization in which account is deleted</param>
        /// <returns>True if account has been found and deleted, otherwise false</returns>
        public static async Task<bool> DeleteAsync(IGraphClientProvider graphProvider, string upn, string tenantId = null)
        {
            try
            {
                if (graphProvider == null) { throw new NullReferenceException("Delegated Microsoft Graph Provider is null"); }

                var client = graphProvider.GetClient(tenantId, KnownPermissions.RequiredScopeAccessAsUser);

                // A null upn and an empty one produce the same filter, with an empty literal.
                var page = await client.Users
                                                  .GetAsync(r => r.QueryParameters.Filter = $"userPrincipalName eq '{upn?.Replace("'", "''")}'")
                                                  .ConfigureAwait(false);
                if (page?.Value is null || page.Value.Count == 0)
                {
                    return false;
                }

                // Only the first match is deleted; principal names are unique within a tenant.
                await client.Users[page.Value[0].Id]
                            .DeleteAsync();
                return true;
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
        /// Generates strong password without '@' character.
        /// </summary>
        public static SecureString GenerateStrongOffice365Password()
        {
            var pwdGen = new PasswordGenerator();
            // Removing '@' from this generator's special characters before Create keeps it out of
            // the result. The change applies only to this instance.
            pwdGen.SpecialCharacters = pwdGen.SpecialCharacters.Replace("@", string.Empty);
            return pwdGen.Create(200, 256, PasswordSettings.NumberChars |
                                           PasswordSettings.Lowercase |
                                           PasswordSettings.Uppercase |
                                           PasswordSettings.SpecialSafeChars);
        }
    }
}
