namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Operating system architecture type.
    /// </summary>
    public enum OperatingSystemArchitecture
    {
        /// <summary>
        /// Win32, WinX64 and Delimiter are implicit (1–3); MacX64 is 2048, well above Delimiter, so
        /// that value may separate Windows from Mac.
        /// </summary>
        Unknown = 0,
        Win32,
        WinX64,
        Delimiter,
        MacX64 = 0x800
    }
}
