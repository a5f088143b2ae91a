using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using Quarevio.Office365.Authentication.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quarevio.Office365.Authentication.Utility
{
    /// <summary>
    /// Reads the claims of the access token in an AuthenticationResult.
    /// </summary>
    public static class AuthenticationResultExtensions
    {
        /// <summary>The tenant the token was issued in (the "tid" claim).</summary>
        public static string ParseTenantId(this AuthenticationResult token) => (string)Claims(token)["tid"];

        /// <summary>The domain of the signed-in user's principal name (the "upn" claim); null for app-only tokens.</summary>
        public static string ParseDomainfromUPN(this AuthenticationResult token)
        {
            var upn = (string)Claims(token)["upn"];
            return upn?.Substring(upn.LastIndexOf('@') + 1);
        }

        /// <summary>The resource the token is for (the "aud" claim).</summary>
        public static string GetResource(this AuthenticationResult token) => (string)Claims(token)["aud"];

        /// <summary>
        /// True when the token carries every permission: roles in the "roles" claim, scopes in the "scp" claim.
        /// </summary>
        public static bool VerifyPermissions(this AuthenticationResult token, IEnumerable<Permission> permissions)
        {
            var claims = Claims(token);
            var roles = claims["roles"]?.ToObject<string[]>() ?? Array.Empty<string>();
            var scopes = ((string)claims["scp"])?.Split(' ') ?? Array.Empty<string>();
            return permissions.All(p => (p.IsRole() ? roles : scopes).Contains(p.Name, StringComparer.OrdinalIgnoreCase));
        }

        private static JObject Claims(AuthenticationResult token) => JObject.Parse(JWTParser.GetTokenPayload(token.AccessToken));
    }
}
