/*
 * Export kinds, each with a fixed number. Grouped variants are separate members rather than a flag
 * on the base kind.
 */
namespace Quarevio.Server.Definitions
{
    public enum ExportType
    {
        DataDiscovery = 0,
        AppUsage = 1,
        WebsiteVisits = 2,
        EmailTraffic = 3,
        Data = 4,
        ExternalDevices = 5,
        Apps = 6,
        BlockedApps = 7,
        Webs = 8,
        BlockedWebs = 9,
        Devices = 10,
        AppsPerUser = 11,
        WebsPerUser = 12,
        OutlookAddins = 13,
        DevicesHidden = 14,
        IncidentManagement = 15,
        ScheduledReports = 16,
        DataClassification = 17,
        Users = 18,
        UsersUnlicensed = 19,
        Teams = 20,
        BehaviorAnalysis = 21,

        /// <summary>
        /// Grouped members 22 to 28 pair with base kinds by name; for example, DataGrouped 22 pairs
        /// with Data 4.
        /// </summary>
        DataGrouped = 22,
        AppUsageGrouped = 23,
        WebsiteVisitsGrouped = 24,
        EmailTrafficGrouped = 25,
        ExternalDevicesGrouped = 26,
        AppsGrouped = 27,
        WebsGrouped = 28,

        /// <summary>
        /// DataDiscoveryGrouped 29 pairs with DataDiscovery 0, and DevicesGrouped 31 pairs with
        /// Devices 10.
        /// </summary>
        DataDiscoveryGrouped = 29,
        AdminTrailLogs = 30,
        DevicesGrouped = 31,
    }
}
