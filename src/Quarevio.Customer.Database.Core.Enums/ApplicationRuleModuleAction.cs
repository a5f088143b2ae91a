namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains enable/disable ApplicationRules table
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ApplicationRuleModuleAction
    {
        /// <summary>
        /// Zero disables, so a default value means the rule table is off.
        /// </summary>
        Disable = 0,
        Enable = 1,
    }
}
