namespace Quarevio.Office365.Authentication.Definitions
{
    public static class Application
    {
        public const string NamePrefix = "Quarevio Application - ";

        /// <summary>
        /// This redirect URI is the out-of-band value for native clients that have no web redirect.
        /// </summary>
        public const string ReplyUrlNativeApp = "urn:ietf:wg:oauth:2.0:oob";

        /// <summary>
        /// A duration of 365000 days, about a thousand years, so the scope effectively never
        /// expires.
        /// </summary>
        public const int ScopeExpiryTimeDurationDays = 365000;
    }

    public static class ServiceAccount
    {
        public const string UPNPrefix = "quarevio.service.account";

        public const string DisplayName = "Quarevio Service Account";
    }

    /// <summary>
    /// Roles are referenced by template id because ids stay fixed while role names can change.
    /// </summary>
    public static class RoleTemplates
    {
        //Role names are changeable but id's are unique 
        //Role limitations: Microsoft.Graph.DirectoryRoleTemplate.Id must match the pattern \"^[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}$
        //Microsoft-defined roles: https://docs.microsoft.com/en-us/azure/active-directory/users-groups-roles/roles-permissions-reference

        public const string ExchangeAdministrator = "29232cdf-9323-42fd-ade2-1d097af3e4de";
    }
}
