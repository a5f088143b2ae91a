namespace Quarevio.Customer.Database.Core.Enums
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
    }
}
