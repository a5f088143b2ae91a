using Quarevio.Attributes;

namespace Quarevio.Definitions
{
    /// <summary>
    /// Exported to C++ as EOSVersion. Reordering the Windows members shifts their implicit values
    /// and breaks the native side.
    /// </summary>
    [CppEnumExport(CustomName = "EOSVersion", UseEnumClass = false)]
    public enum OsVersion
    {
        osUnknown = 0,
        osWin2K,
        osWinXP,
        osWin2K3,
        osVista,
        osWindowsServer2008,
        osWindows7,
        osWindowsServer2008R2,
        osWindows8,
        osWindowsServer2012,
        osWindows81,
        osWindowsServer2012R2,
        osWindows10,
        osWindowsServer2016,
        osWindowsServer2019,
        osWindows11,
        osWindowsServer2022,
        /// <summary>
        /// Marks the end of the Windows range, with value 17. Windows versions sit below it.
        /// </summary>
        osDelimiter,
        /// <summary>
        /// macOS values are fixed numbers from 1000 up. 1010 stands for 10.10 and 1100 for 11.0.
        /// </summary>
        osMacOS10Unsupported = 1000,
        osMacOS1010 = 1010,
        osMacOS1011 = 1011,
        osMacOS1012 = 1012,
        osMacOS1013 = 1013,
        osMacOS1014 = 1014,
        osMacOS1015 = 1015,
        osMacOS1016 = 1016,
        osMacOS1100 = 1100,
        osMacOS1200 = 1200,
        osMacOS1300 = 1300,
        osMacOS1400 = 1400,
        osMacOS1500 = 1500,
        osMacOS1600 = 1600,
        /// <summary>
        /// Marks the end of the macOS range, with value 1601.
        /// </summary>
        osMacDelimiter
    }
}
