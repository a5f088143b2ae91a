/*
 * Numbers operating-system versions in two ranges: Windows members run from 0 to 17 and macOS
 * members from 1000 to 1301. Each macOS value spells its version digits, so MacOS1015 is 1015.
 */
namespace Quarevio.Utility.Definitions
{
    public enum OsVersion
    {
        Unknown             = 0,
        Win2K               = 1,
        WinXP               = 2,
        Win2K3              = 3,
        Vista               = 4,
        WindowsServer2008   = 5,
        Windows7            = 6,
        WindowsServer2008R2 = 7,
        Windows8            = 8,
        WindowsServer2012   = 9,
        Windows81           = 10,
        WindowsServer2012R2 = 11,
        Windows10           = 12,
        WindowsServer2016   = 13,
        WindowsServer2019   = 14,
        Windows11           = 15,
        WindowsServer2022   = 16,
        /// <summary>
        /// One above WindowsServer2022, the highest Windows member, and below the macOS range.
        /// </summary>
        WindowsDelimiter    = 17,

        MacOS10Unsupported = 1000,
        MacOS1010          = 1010,
        MacOS1011          = 1011,
        MacOS1012          = 1012,
        MacOS1013          = 1013,
        MacOS1014          = 1014,
        MacOS1015          = 1015,
        MacOS1016          = 1016,
        MacOS1100          = 1100,
        MacOS1200          = 1200,
        MacOS1300          = 1300,
        /// <summary>
        /// One above MacOS1300, the highest macOS member.
        /// </summary>
        MacDelimiter       = 1301,
    }
}
