/*
 * Holds an app registration's tenant id, client id and secret as read-only values. The constructor
 * rejects null or empty input, so a built instance always has all three parts.
 */
using System;

namespace Quarevio.Office365.Authentication.Credentials
{
    public class AzureAppCredentials
    {
        public string TenantId { get; }
        public string ClientId { get; }
        public string ClientSecret { get; }
        public AzureAppCredentials(string tenantId, string clientId, string clientSecret)
        {
            if (string.IsNullOrEmpty(tenantId)) { throw new ArgumentException(nameof(tenantId)); }
            if (string.IsNullOrEmpty(clientId)) { throw new ArgumentException(nameof(clientId)); }
            if (string.IsNullOrEmpty(clientSecret)) { throw new ArgumentException(nameof(clientSecret)); }
            TenantId = tenantId;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        /// <summary>
        /// The secret is left out of the text, so logging or printing the object shows only the two
        /// ids.
        /// </summary>
        public override string ToString()
        {
            return $"TenantID: {TenantId}, ClientID: {ClientId}";
        }
    }
}
