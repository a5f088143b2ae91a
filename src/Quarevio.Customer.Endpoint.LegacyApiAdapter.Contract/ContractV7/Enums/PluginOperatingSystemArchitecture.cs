/*
 * Names the operating system family, with 0 as undefined.
 */
namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Enums
{
    public enum PluginOperatingSystemArchitecture
    {
        OsUndefined = 0,
        OsWindows = 1,
        OsMacOs = 2,
        OsLinux = 3,
    }
}
