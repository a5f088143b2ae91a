namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV5.Enums
{
    /// <summary>
    /// Windows versions are numbered 1 to 16 in release order. macOS values encode the version as
    /// major*100 + minor, for example 1015 for 10.15 and 1100 for 11. Values from 1000 up are
    /// macOS, so compare ranges with care when adding members.
    /// </summary>
    public enum PluginOperatingSystemVersion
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
        MacOS10Unsupported = 1000,
        MacOS1010 = 1010,
        MacOS1011 = 1011,
        MacOS1012 = 1012,
        MacOS1013 = 1013,
        MacOS1014 = 1014,
        MacOS1015 = 1015,
        MacOS1016 = 1016,
        MacOS1100 = 1100,
        MacOS1200 = 1200,
        MacOS1300 = 1300,
    }
}
