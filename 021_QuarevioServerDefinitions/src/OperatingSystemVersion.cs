namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Operating systems types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum OperatingSystemVersion
    {
        Unknown = 0,
        Windows2000 = 1,
        WindowsXP = 2,
        WindowsServer2003 = 3,
        WindowsVista = 4,
        WindowsServer2008 = 5,
        Windows7 = 6,
        WindowsServer2008R2 = 7,
        Windows8 = 8,
        WindowsServer2012 = 9,
        Windows81 = 10,
        WindowsServer2012R2 = 11,
        Windows10 = 12,
        WindowsServer2016 = 13,
        WindowsServer2019 = 14,
        Windows11 = 15,
        WindowsServer2022 = 16,
        /// <summary>
        /// Mac values are major×100+minor, for example 10.15 → 1015 and 11 → 1100, kept above every
        /// Windows value (0–16).
        /// </summary>
        MacOS10Unsupported = 10 * 100,
        MacOS1010 = 10 * 100 + 10,
        MacOS1011 = 10 * 100 + 11,
        MacOS1012 = 10 * 100 + 12,
        MacOS1013 = 10 * 100 + 13,
        MacOS1014 = 10 * 100 + 14,
        MacOS1015 = 10 * 100 + 15,
        MacOS1016 = 10 * 100 + 16,
        MacOS1100 = 11 * 100,
        MacOS1200 = 12 * 100,
        MacOS1300 = 13 * 100,
        // Names the connector and its plugin contract use (Contract/MarshalExtensions).
        OsUndefined = Unknown,
        OsWindowsXP = WindowsXP,
        OsWindows7 = Windows7,
        OsWindows8 = Windows8,
        OsWindows81 = Windows81,
        OsWindowsServer2003 = WindowsServer2003,
        OsWindowsServer2008 = WindowsServer2008,
        OsWindowsServer2008R2 = WindowsServer2008R2,
        OsWindowsVista = WindowsVista,
        OsWindows10 = Windows10,
        OsWindows11 = Windows11,
        OsWindowsServer2012 = WindowsServer2012,
        OsWindowsServer2012R2 = WindowsServer2012R2,
        OsWindowsServer2016 = WindowsServer2016,
        OsWindowsServer2019 = WindowsServer2019,
        OsWindowsServer2022 = WindowsServer2022,
        OsWindowsServer2025 = 17,
        OsMacMaverick = 10 * 100 + 9,
        OsMacYosemite = MacOS1010,
        OsMacElCapitan = MacOS1011,
        OsMacSierra = MacOS1012,
        OsMacHighSierra = MacOS1013,
        OsMacMojave = MacOS1014,
        OsMacCatalina = MacOS1015,
        OsMac1016 = MacOS1016,
        OsMacBigSur = MacOS1100,
        OsMacMonterey = MacOS1200,
        OsMacVentura = MacOS1300,
        OsMacSonoma = 14 * 100,
        OsMacSequoia = 15 * 100,
        OsMac16 = 16 * 100,
        OsMacTahoe = 26 * 100,
        OsMac27 = 27 * 100,
        MacOSX10_15 = MacOS1015,
    }
}
