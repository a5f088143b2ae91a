/*
 * Carries a tenant name, user name and password. All three are settable, and the parameterless
 * constructor leaves every one null, so callers can fill them in afterwards.
 */
using System.Security;

namespace Quarevio.Office365.Authentication.Credentials
{
    public class Office365UserAccount
    {
        public string TenantName { get; set; }
        public string UserName { get; set; }
        public SecureString Password { get; set; }

        public Office365UserAccount(string tenantName, string name, SecureString password)
        {
            TenantName = tenantName;
            UserName = name;
            Password = password;
        }

        public Office365UserAccount() { }
    }
}
