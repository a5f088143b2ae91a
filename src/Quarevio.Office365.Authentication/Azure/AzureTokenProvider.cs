/*
 * Caches app-only tokens per tenant, resource, client id and permission sequence, and refreshes
 * each one through IAzureAuthenticator when it is missing or within five minutes of expiry.
 * GetTokenAsync validates the permissions and resolves credentials from the fixed override or from
 * the credentials provider. It then finds or creates a cache entry whose semaphore serializes
 * refreshes for that key. A fresh token is stored only after its claims pass the permission check,
 * and Dispose releases every entry's semaphore and empties the cache.
 */
using Microsoft.Identity.Client;
using Quarevio.Logging;
using Logger = Quarevio.Logging.Logger;
using Quarevio.Office365.Authentication.Credentials;
using Quarevio.Office365.Authentication.Exceptions;
using Quarevio.Office365.Authentication.Permissions;
using Quarevio.Office365.Authentication.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Azure
{
    public class AzureTokenProvider : IAzureTokenProvider, IDisposable
    {
        /// <summary>
        /// Cache entry holding the current token and a one-slot semaphore, so only one caller at a
        /// time checks or refreshes it.
        /// </summary>
        private class TokenValue : IDisposable
        {
            public AuthenticationResult Token { get; set; }

            public SemaphoreSlim Lock { get; } = new SemaphoreSlim(1, 1);

            public void Dispose()
            {
                Lock.Dispose();
            }
        }

        /// <summary>
        /// Dictionary key; two requests share an entry only when all four parts match, with Roles
        /// compared in order.
        /// </summary>
        private class TokenKey : IEquatable<TokenKey>
        {
            public string TenantId { get; }
            public string Resource { get; }
            public string ClientId { get; }
            public IEnumerable<Permission> Roles { get; }

            public TokenKey(string tenantId, string resource, string clientId, IEnumerable<Permission> roles)
            {
                TenantId = !string.IsNullOrEmpty(tenantId) ? tenantId : throw new ArgumentException("Null or empty", nameof(tenantId));
                Resource = !string.IsNullOrEmpty(resource) ? resource: throw new ArgumentException("Null or empty", nameof(resource));
                ClientId = !string.IsNullOrEmpty(clientId) ? clientId : throw new ArgumentException("Null or empty", nameof(clientId));
                // Roles keeps the caller's sequence reference and enumerates it again on every
                // Equals and GetHashCode.
                Roles = roles ?? throw new ArgumentNullException(nameof(roles));
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as TokenKey);
            }

            public bool Equals(TokenKey other)
            {
                return other != null &&
                       this.TenantId == other.TenantId &&
                       this.Resource == other.Resource &&
                       this.ClientId == other.ClientId &&
                       this.Roles.SequenceEqual(other.Roles);
            }

            public override int GetHashCode()
            {
                int hashCode = 126682878;
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TenantId);
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Resource);
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ClientId);

                // Each permission's own hash is folded in order, which matches the ordered
                // comparison in Equals.
                foreach (var p in Roles) hashCode = hashCode * -1521134295 + p.GetHashCode();
                
                return hashCode;
            }

            public static bool operator ==(TokenKey left, TokenKey right)
            {
                // The default comparer handles null on either side before it calls Equals.
                return EqualityComparer<TokenKey>.Default.Equals(left, right);
            }

            public static bool operator !=(TokenKey left, TokenKey right)
            {
                return !(left == right);
            }
        }

        /// <summary>
        /// Tokens with less than this time left are refreshed; for example, one expiring in 4
        /// minutes is reacquired and one expiring in 10 minutes is reused.
        /// </summary>
        protected static readonly TimeSpan TokenSafetyValidityInterval = TimeSpan.FromMinutes(5);

        private IAzureAuthenticator Authenticator { get; }
        private IOffice365CredentialsProvider CredentialsProvider { get; }
        /// <summary>
        /// Set only by the second constructor; when it is non-null it takes precedence, and
        /// CredentialsProvider stays null.
        /// </summary>
        private AzureAppCredentials CredentialsOverride { get; }

        /// <summary>
        /// Entries are only added here and are never removed until Dispose.
        /// </summary>
        private ConcurrentDictionary<TokenKey, TokenValue> Tokens { get; } = new ConcurrentDictionary<TokenKey, TokenValue>();

        public AzureTokenProvider(IAzureAuthenticator authenticator, IOffice365CredentialsProvider credentialsProvider)
        {
            Authenticator = authenticator;
            CredentialsProvider = credentialsProvider;
        }

        public AzureTokenProvider(IAzureAuthenticator authenticator, AzureAppCredentials credentials)
        {
            Authenticator = authenticator;
            CredentialsOverride = credentials;
        }

        public async Task<AuthenticationResult> GetTokenAsync(string tenantId, IEnumerable<Permission> permissions)
        {
            // Empty permissions are rejected before First() below could throw.
            if (!permissions.Any()) throw new AuthenticationException("No permission has been provided");

            var resource = permissions.First().ResourceURI;
            // All permissions must target one resource, because one token is requested per
            // resource.
            if (!permissions.All(x => x.ResourceURI == resource))
            {
                throw new DifferentResourcesAuthenticationException(string.Join("," + Environment.NewLine, permissions));
            }

            var credentials = await GetCredentials().ConfigureAwait(false);
            if (credentials == null)
            {
                throw new InvalidOperationException("Missing O365 credentials.");
            }

            // TokenKey throws ArgumentException for a null or empty tenant, resource or client id.
            // Under contention GetOrAdd may run the factory more than once, but only one
            // TokenValue is stored.
            var tokenValue = Tokens.GetOrAdd(new TokenKey(tenantId, resource, credentials.ClientId, permissions),
                x => new TokenValue());

            try
            {
                // Callers for the same key queue here, so concurrent requests cause one
                // authentication and the later ones read the stored token.
                await tokenValue.Lock.WaitAsync().ConfigureAwait(false);

                if (tokenValue.Token == null || tokenValue.Token.ExpiresOn - DateTimeOffset.Now < TokenSafetyValidityInterval)
                {
                    // Checked only when a refresh is needed: the requested tenant must equal the
                    // tenant in the credentials.
                    if (credentials.TenantId != tenantId)
                    {
                        throw new UnknownTenantAuthenticationException($"The requested tenant was {tenantId}, while the configured tenant is {credentials.TenantId}.");
                    }

                    var token = await Authenticator.AuthenticateAppAsync(tenantId, resource, credentials).ConfigureAwait(false);

                    // The token is checked against the permissions before it is stored, so a token
                    // lacking them is never cached and the next call tries again.
                    if (!token.VerifyPermissions(permissions))
                    {
                        throw new MissingPermissionsAuthenticationException($"The provided app credential for tenant '{tenantId}' and resource '{resource}' does not have the required permissions: {string.Join(",", permissions)}, {Environment.NewLine}Token payload: {JWTParser.GetTokenPayload(token.AccessToken)}");
                    }

                    tokenValue.Token = token;

                    Logger.Instance?.Information($"Acquired token for tenant '{tenantId}', resource '{resource}' and permissions '{string.Join(",", permissions)}'. Expires at: {token.ExpiresOn}");
                }

                return tokenValue.Token;
            }
            finally
            {
                tokenValue.Lock.Release();
            }
        }

        /// <summary>
        /// When there is no override, the provider is read on every call, so credentials with a new
        /// client id map to new cache keys.
        /// </summary>
        private async Task<AzureAppCredentials> GetCredentials()
        {
            return CredentialsOverride ?? await CredentialsProvider.GetAppCredentialsAsync().ConfigureAwait(false);
        }

        #region IDisposable Pattern

        private bool _disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // Runs only for an explicit Dispose; each entry's semaphore is disposed before
                    // the dictionary is emptied.
                    foreach (var token in Tokens.Values) { token.Dispose(); }
                    Tokens.Clear();
                }

                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }

        #endregion IDisposable Pattern
    }
}
