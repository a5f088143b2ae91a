/*
 * Statistic kinds for file logs, numbered 0 to 3.
 */
namespace Quarevio.Server.Definitions
{
    public enum FileLogsStatType
    {
        VerifiedActivity = 0,
        BlockedActivity = 1,
        DataSize = 2,
        ExternalSharing = 3
    }
}
