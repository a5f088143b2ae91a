/*
 * Operating-system versions, given the CustomName EOSVersion by CppEnumExport. The Windows members
 * are numbered by position from osUnknown = 0, so osWindowsServer2022 is 16 and osDelimiter is 17.
 * The macOS members start at 1000 and use values that mirror their names, such as osMacOS1015 =
 * 1015, so the two ranges never overlap. The later Os-prefixed names are aliases that reuse the
 * values above.
 */
using Quarevio.Attributes;

namespace Quarevio.Definitions
{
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
        /// osDelimiter is 17, one past osWindowsServer2022; the Windows values are positional, so
        /// inserting a member before it shifts every following value.
        /// </summary>
        osDelimiter,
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
        /// Implicitly 1601, one past osMacOS1600.
        /// </summary>
        osMacDelimiter,

        // The names OsHelper reports, as aliases of the members above.
        OsWindowsUnknown = osUnknown,
        /// <summary>
        /// OsWindowsUnknown and OsWindowsUnknownServer both equal 0, the same value as osUnknown,
        /// so ToString on 0 may return any of these names.
        /// </summary>
        OsWindowsUnknownServer = osUnknown,
        OsWindowsVista = osVista,
        OsWindowsServer2008 = osWindowsServer2008,
        OsWindows7 = osWindows7,
        OsWindowsServer2008R2 = osWindowsServer2008R2,
        OsWindows8 = osWindows8,
        OsWindowsServer2012 = osWindowsServer2012,
        OsWindows81 = osWindows81,
        OsWindowsServer2012R2 = osWindowsServer2012R2,
        OsWindows10 = osWindows10,
        OsWindowsServer2016 = osWindowsServer2016,
        OsWindowsServer2019 = osWindowsServer2019,
        OsWindows11 = osWindows11,
        OsWindowsServer2022 = osWindowsServer2022,
        /// <summary>
        /// OsMacUnknown is 1000, the value of osMacOS10Unsupported.
        /// </summary>
        OsMacUnknown = osMacOS10Unsupported,
        OsMacCatalina1015 = osMacOS1015,
        OsMacBigSur1016 = osMacOS1016,
        OsMacBigSur1100 = osMacOS1100,
        OsMacMonterey1200 = osMacOS1200,
        OsMacVentura1300 = osMacOS1300,
        OsMacSonoma1400 = osMacOS1400,
        OsMacSequoia1500 = osMacOS1500,
        OsMacTahoe1600 = osMacOS1600
    }
}
