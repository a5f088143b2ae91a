/*
 * Supplies the app credentials and the tenant domain, each read asynchronously.
 */
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Credentials
{
    public interface IOffice365CredentialsProvider
    {
        Task<AzureAppCredentials> GetAppCredentialsAsync();

        Task<string> GetTenantDomainAsync();
    }
}
