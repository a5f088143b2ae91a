namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains computer types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ComputerType
    {
        /// <summary>
        /// Zero is Unknown, so an unset type is not treated as a computer.
        /// </summary>
        Unknown = 0,
        Computer = 1,
        Notebook = 2,
    }
}
