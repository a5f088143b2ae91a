namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains <see cref="ApplicationRules"/> table action.
    /// <para>Automatic action if rule is activated.</para>
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ApplicationRuleAction
    {
        /// <summary>
        /// NotSet and All are negative, so Unknown is the zero default.
        /// </summary>
        NotSet = -2,
        All = -1,
        Unknown = 0,
        Ignored = 1,
        Guarded = 2,
        GroupOnlyGuarded = 3,
        GroupOnlyIgnored = 4,

        /// <summary>
        /// Default equals Ignored (1), so both names share one stored value and converting 1 back
        /// to a name may give either.
        /// </summary>
        Default = 1,
    }
}
