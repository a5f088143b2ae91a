/*
 * Contract for a Graph client for a tenant and permission set, together with the tenant id and
 * domain that were authenticated.
 */
using System.Collections.Generic;
using Microsoft.Graph;
using Quarevio.Office365.Authentication.Permissions;

namespace Quarevio.Office365.Authentication.Graph
{
    public interface IGraphClientProvider
    {
        GraphServiceClient GetClient(string tenantId, IEnumerable<Permission> permissions);
        string AutenticatedTenantId { get;  }
        string AutenticatedDomain { get; }

    }
}
