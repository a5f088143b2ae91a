/*
 * Cache kinds keyed by explicit, non-contiguous numbers. Source order does not follow value
 * (Content 65 comes before Zones 64), so only the number matters.
 */
namespace Quarevio.Server.Definitions
{
    public enum ECacheType
    {
        UserTree = 1,
        Licence = 2,
        DlpComputer = 23,
        Integration = 39,
        Triggers = 41,
        Certification = 48,
        ExcludedPath = 49,
        Content = 65,
        Zones = 64,
        ContentCache = 66,
        Ocr = 76,
        DataCategories = 67,
        ZonesNew = 70,
        ContentDictionaries = 72,
        Telemetry = 74,
        BrowsersExtensions = 77,
        AuditPolicies = 11001,
        InstallerTask = 20700,
        AgentTask = 20800,
        Redirect = 20300,
        Flags = 20900
    }
}
