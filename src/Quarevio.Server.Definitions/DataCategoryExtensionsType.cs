/*
 * Data category extension variants: Unknown 0 is the default, file-property variants are 1 to 3
 * and content variants are 4 to 6.
 */
namespace Quarevio.Server.Definitions
{
    public enum DataCategoryExtensionsType
    {
        Unknown = 0,
        FilePropertiesIncompatibleContent = 1,
        FilePropertiesIncompatibleMetadata = 2,
        FilePropertiesCustom = 3,
        ContentRecommended = 4,
        ContentFull = 5,
        ContentCustom = 6
    }
}
