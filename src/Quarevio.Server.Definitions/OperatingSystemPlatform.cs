namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Operating system platform of an endpoint; sent by name (os_architecture, installer link queries).
    /// </summary>
    public enum OperatingSystemPlatform
    {
        OsUndefined = 0,
        OsWindows = 1,
        OsMacOs = 2,
        OsLinux = 3,
        Windows = OsWindows
    }
}
