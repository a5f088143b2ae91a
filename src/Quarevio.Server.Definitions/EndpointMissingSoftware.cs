/*
 * Prerequisites reported missing on an endpoint. The platform is shown only by the name prefix and
 * the grouping comments.
 */
namespace Quarevio.Server.Definitions
{
    public enum EndpointMissingSoftware
    {
        Unknown = 0,

        // WINDOWS issues
        WindowsAeroDeactivated = 1,

        // macOS issues
        MacNotEnrolledInMdm = 2,
        /// <summary>
        /// The Mac items run from 2 to 9, after the single Windows item at 1.
        /// </summary>
        MacMissingOrInvalidQuarevioConfigurationProfile = 3,
        MacNotificationsDisabled = 4,
        MacNoFullDiskAccess = 5,
        MacSafariNotConfigured = 6,
        MacChromeNotConfigured = 7,
        MacFileMonitorDisabled = 8,
        MacMailAppExtensionMissing = 9,
    }
}
