namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains clipboard modes.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ClipboardMode
    {
        /// <summary>
        /// Zero is Unknown, so an unset mode is neither strict nor easy.
        /// </summary>
        Unknown = 0,
        Strict = 1,
        Easy = 2,
    }
}
