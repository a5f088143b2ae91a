/*
 * Contract for getting a token for a tenant that grants a set of permissions; the app-only and
 * delegated providers both implement it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Quarevio.Office365.Authentication.Permissions;

namespace Quarevio.Office365.Authentication.Azure
{
    public interface IAzureTokenProvider
    {
        Task<AuthenticationResult> GetTokenAsync(string tenantId, IEnumerable<Permission> permissions);
    }
}
