namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains integration compatibility levels.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum CompatibilityLevel
    {
        /// <summary>
        /// Ordered by number from least to most compatible; Never is the highest.
        /// </summary>
        Hiding = 100,
        Monitoring = 500,
        Compatible = 1000,
        Maximal = 5000,
        Never = 10000,
    }
}
