namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Represents values for content rule type according to API documentation.
    /// </summary>
    public enum ContentRuleType
    {
        /// <summary>
        /// Indicates that content rule is used for tagging.
        /// </summary>
        Tagging = 0,

        /// <summary>
        /// Indicates that content rule is used for content control.
        /// </summary>
        ContentControl = 1,

        /// <summary>
        /// Indicates that content rule is used for data category.
        /// </summary>
        DataCat = 2,
    }
}
