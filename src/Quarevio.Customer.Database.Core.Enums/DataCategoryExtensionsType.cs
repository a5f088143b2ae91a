namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains calculated data source (origin) for event.
    /// The enum is used on both endpoint and server
    /// </summary>
    public enum DataCategoryExtensionsType
    {
        /// <summary>
        /// Values are shared between endpoint and server; renumbering breaks events already stored
        /// or sent.
        /// </summary>
        Unknown = 0,
        FilePropertiesIncompatibleContent = 1,
        FilePropertiesIncompatibleMetadata = 2,
        FilePropertiesCustom = 3,
        ContentRecommended = 4,
        ContentFull = 5,
        ContentCustom = 6,
    }
}
