namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Missing software on endpoint.
    /// </summary>
    /// <remarks>
    /// The set of missing software could be preserved, but their meaning needs to be kept in sync between endpoint and server.
    /// </remarks>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum EndpointMissingSoftware
    {
        /// <summary>
        /// Mac conditions take values 2–8; values are exchanged with endpoints, so never renumber.
        /// </summary>
        Unknown = 0,
        WindowsAeroDeactivated = 1,
        MacNotEnrolledInMdm = 2,
        MacMissingOrInvalidQuarevioConfigurationProfile = 3,
        MacNotificationsDisabled = 4,
        MacNoFullDiskAccess = 5,
        MacSafariNotConfigured = 6,
        MacChromeNotConfigured = 7,
        MacFileMonitorDisabled = 8,
    }
}
