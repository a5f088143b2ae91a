using System;
using System.Text;

namespace Quarevio.Office365.Authentication.Utility
{
    public static class JWTParser
    {
        /// <summary>
        /// Returns the JSON payload (the claims) of a JWT, decoded from its second, base64url-encoded part.
        /// </summary>
        public static string GetTokenPayload(string token)
        {
            var payload = token.Split('.')[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            return Encoding.UTF8.GetString(Convert.FromBase64String(payload));
        }
    }
}
