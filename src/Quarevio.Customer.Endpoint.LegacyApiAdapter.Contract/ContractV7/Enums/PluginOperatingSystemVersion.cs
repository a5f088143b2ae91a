namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Enums
{
    /// <summary>
    /// Windows versions are numbered 2 to 17 in release order. macOS values encode the version as
    /// major*100 + minor, for example 1015 for 10.15 and 1100 for 11. Values from 1000 up are
    /// macOS, so compare ranges with care when adding members.
    /// </summary>
    public enum PluginOperatingSystemVersion
    {
        OsUndefined = 0,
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
        OsMacMaverick = 1009,
        OsMacYosemite = 1010,
        OsMacElCapitan = 1011,
        OsMacSierra = 1012,
        OsMacHighSierra = 1013,
        OsMacMojave = 1014,
        OsMacCatalina = 1015,
        OsMac1016 = 1016,
        OsMacBigSur = 1100,
        OsMacMonterey = 1200,
        OsMacVentura = 1300,
        OsMacSonoma = 1400,
        OsMacSequoia = 1500,
        OsMac16 = 1600,
        OsMacTahoe = 2600,
        OsMac27 = 2700,
    }
}
