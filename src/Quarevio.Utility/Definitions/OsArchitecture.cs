namespace Quarevio.Utility.Definitions
{
    /// <summary>
    /// OS Architecture type definition
    /// </summary>
    public enum OsArchitecture
    {
        /// <summary>
        /// Values are powers of two apart, and MacX64 is 0x800.
        /// </summary>
        Unknown = 0,
        X86 = 0x1,
        X64 = 0x2,
        MacX64 = 0x800,
    }
}
