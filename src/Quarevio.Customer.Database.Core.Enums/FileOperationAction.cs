namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains actions for <see cref="PolicyRuleType.LocalDisk"/> and <see cref="PolicyRuleType.ExtDevice"/>.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum FileOperationAction
    {
        /// <summary>
        /// All actions.
        /// </summary>
        All = 0,
        /// <summary>
        /// Allow all operation.
        /// </summary>
        Allow = 1,
        /// <summary>
        /// Test all operation.
        /// </summary>
        Test = Allow + 1,
        /// <summary>
        /// Notification all.
        /// </summary>
        Notify = Test + 1,
        /// <summary>
        /// Deny all operation.
        /// </summary>
        Deny = Notify + 1,
        /// <summary>
        /// Crypt all operation.
        /// </summary>
        Crypt = Deny + 1
    }
}     
