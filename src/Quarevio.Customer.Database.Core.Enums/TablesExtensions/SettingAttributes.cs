namespace Quarevio.Customer.Database.Core.TablesExtensions
{
    public static class SettingAttributes
    {
        public static class Client
        {
            /// <summary>
            /// Attribute keys stored as setting names; changing a string orphans the values already
            /// saved under the old key.
            /// </summary>
            public const string DebugLevel = "debugLevel";
            public const string ApplicationInsightsDebugLevel = "appiDebugLevel";
        }

        /// <summary>
        /// Settings attributes for Customer Flags dialog.
        /// </summary>
        /// <remarks>Values must be synchronized with settings in server DB table.</remarks>
        public static class CustomerFlags
        {
            public const string IsGuideModeEnabled = "isGuideModeEnabled";
            public const string IsDemoEnvironment = "isDemoEnvironment";
            /// <summary>
            /// Contains info if quarevio contact from the customer console is finished or it is neccessary to make one.
            /// </summary>
            /// <remarks>This is used for sending data from customer console to server.</remarks>
            public const string IsQuarevioContactFinished = "isQuarevioContactFinished";
            /// <summary>
            /// Contains info if first install wizard has started.
            /// </summary>
            /// <remarks>This is used for sending data from endpoint to server and back from server to endpoint.</remarks>
            public const string IsWizardStarted = "isWizardStarted";
            /// <summary>
            /// Contains info if first install wizard has on this endpoint finished with activation.
            /// </summary>
            /// <remarks>This is used for sending data from endpoint to server and back from server to endpoint.</remarks>
            public const string IsWizardFinished = "isWizardFinished";
            /// <summary>
            /// Contains info that Smartlook is enabled so that consoleweb has to load data.
            /// </summary>
            /// <remarks>This is used for sending data from server to customer console.</remarks>
            public const string IsSmartlookEnabled = "isSmartlookEnabled";
        }

        public static class Deactivation
        {
            /// <summary>
            /// Short key used in stored deactivation settings; keep it unchanged.
            /// </summary>
            public const string Client = "stc";
        }

        public static class Integration
        {
            /// <summary>
            /// Holds a CompatibilityLevel number under the key "level".
            /// </summary>
            public const string CompatibilityLevel = "level";
        }

        public static class SaasModules
        {
            /// <summary>
            /// Key names must match the settings saved for the SaasModules setting module.
            /// </summary>
            public const string ActivityModuleEnabled = "isActivityModuleEnabled";
            public const string ActivityModuleStateModifiable = "isActivityModuleStateModifiable";
        }
    }
}
