namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV5.Enums
{
    public enum PluginOperatingSystemArchitecture
    {
        Unknown = 0,
        Win32 = 1,
        WinX64 = 2,
        /// <summary>
        /// Windows members sit below Delimiter; MacX64 is WinX64 * 1024 = 2048.
        /// </summary>
        Delimiter = 3, // to spilt win and mac
        MacX64 = WinX64 * 1024,
    }
}
