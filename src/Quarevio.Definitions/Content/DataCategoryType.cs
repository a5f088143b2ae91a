/*
 * Data category kinds, implicitly numbered from Unknown = 0 through FileProperties = 6.
 */
using System.Xml.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum DataCategoryType
    {
        Unknown,
        Context,
        Content,
        ThirdParty,
        ProtectedApp,
        AllData,
        FileProperties
    }
}
