/*
 * Implicitly numbered from Unknown = 0 to ContentCustom = 6; inserting a member mid-list renumbers
 * every later one.
 */
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    [CppEnumExport(UseEnumClass = false)]
    public enum DataCategoryExtensionsType
    {
        Unknown = 0,
        FilePropertiesIncompatibleContent,
        FilePropertiesIncompatibleMetadata,
        FilePropertiesCustom,
        ContentRecommended,
        ContentFull,
        ContentCustom
    }
}
