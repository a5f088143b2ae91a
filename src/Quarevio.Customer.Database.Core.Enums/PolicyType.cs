namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains main policy types.
    /// </summary>
    /// <remarks>
    /// This means the 6 top level policies by which the policy table is
    /// filtered: Application, Content, Context, Third party, File Properties, All data
    /// </remarks>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum PolicyType
    {
        /// <summary>
        /// The six top-level filters are 1–6; Saas and MultipleDataCategories lie far outside that
        /// range.
        /// </summary>
        Unknown = 0,
        Application = 1,
        Context = 2,
        Content = 3,
        ThirdParty = 4,
        AllData = 5,
        FileProperties = 6,
        /// <summary>
        /// These values are kept apart from the main filter range at 1–6.
        /// </summary>
        Saas = 99,
        MultipleDataCategories = 100
    }
}
