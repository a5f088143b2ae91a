namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Operating systems types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum OperatingSystemVersion
    {
        OsUndefined = 0,
        Windows2000 = 1,
        OsWindowsXP = 2,
        OsWindowsServer2003 = 3,
        OsWindowsVista = 4,
        OsWindowsServer2008 = 5,
        OsWindows7 = 6,
        OsWindowsServer2008R2 = 7,
        OsWindows8 = 8,
        OsWindowsServer2012 = 9,
        OsWindows81 = 10,
        OsWindowsServer2012R2 = 11,
        OsWindows10 = 12,
        OsWindowsServer2016 = 13,
        OsWindowsServer2019 = 14,
        OsWindows11 = 15,
        OsWindowsServer2022 = 16,
        OsWindowsServer2025 = 17,
        /// <summary>
        /// Mac values are major×100+minor, for example 10.15 → 1015 and 11 → 1100, kept above every
        /// Windows value (0–17).
        /// </summary>
        MacOS10Unsupported = 10 * 100,
        OsMacMaverick = 10 * 100 + 9,
        OsMacYosemite = 10 * 100 + 10,
        OsMacElCapitan = 10 * 100 + 11,
        OsMacSierra = 10 * 100 + 12,
        OsMacHighSierra = 10 * 100 + 13,
        OsMacMojave = 10 * 100 + 14,
        OsMacCatalina = 10 * 100 + 15,
        OsMac1016 = 10 * 100 + 16,
        OsMacBigSur = 11 * 100,
        OsMacMonterey = 12 * 100,
        OsMacVentura = 13 * 100,
        OsMacSonoma = 14 * 100,
        OsMacSequoia = 15 * 100,
        OsMac16 = 16 * 100,
        OsMacTahoe = 26 * 100,
        OsMac27 = 27 * 100,
    }
}
