namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Rule action for defining local file operations.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum PolicyRuleLocalAction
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
        /// Allow only the file operation.
        /// <para>Source: local; Target: local</para>
        /// </summary>
        Allow = 1,
        /// <summary>
        /// Test only the file operation.
        /// <para>Source: local; Target: local</para>
        /// </summary>
        Test = 2,
        /// <summary>
        /// Catch and notify only about the file operation.
        /// <para>Source: local; Target: local</para>
        /// </summary>
        Notify = 3,
        /// <summary>
        /// Encrypt only the file operation.
        /// <para>Source: local; Target: local</para>
        /// </summary>
        Crypt = 4,
        /// <summary>
        /// Deny only the file operation.
        /// <para>Source: local; Target: local</para>
        /// </summary>
        Deny = 5
    }
}
