namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Global rule action for defining file operations.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum PolicyRuleAction
    {
        /// <summary>
        /// Different options for policies (multi selection).
        /// </summary>
        DifferentOptions = -2,
        /// <summary>
        /// No value.
        /// </summary>
        NotSet = -1,
        /// <summary>
        /// Deny all operation.
        /// </summary>
        Deny = 0,
        /// <summary>
        /// Test all operation.
        /// </summary>
        Test = 1,
        /// <summary>
        /// Notification all.
        /// </summary>
        Notification = 2,
        /// <summary>
        /// Crypt all operation.
        /// </summary>
        Crypt = 3,
        /// <summary>
        /// Allow all operation.
        /// </summary>
        Allow = 4,
        /// <summary>
        /// Allow to deny custom operation.
        /// </summary>
        Denylist = 5,
        /// <summary>
        /// Allow to copy custom operations.
        /// </summary>
        Allowlist = 6,
        /// <summary>
        /// Custom combination of operations.
        /// </summary>
        Custom = 7,
        /// <summary>
        /// Custom combination of operations with action deny.
        /// </summary>
        CustomDeny = 8,
        /// <summary>
        /// Custom combination of operations with action test.
        /// </summary>
        CustomTest = 9,
        /// <summary>
        /// Custom combination of operations with action crypt.
        /// </summary>
        CustomCrypt = 10,
        /// <summary>
        /// Custom combination of operations with action notify.
        /// </summary>
        CustomNotify = 11,
        /// <summary>
        /// Custom combination of operations with action allow.
        /// </summary>
        CustomAllow = 12
    }
}
