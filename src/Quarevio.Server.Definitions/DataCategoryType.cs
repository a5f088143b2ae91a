/*
 * Kinds of data category, numbered 0 to 6, with Unknown as the default.
 */
namespace Quarevio.Server.Definitions
{
    public enum DataCategoryType
    {
        Unknown = 0,
        Context = 1,
        Content = 2,
        ThirdParty = 3,
        ProtectedApp = 4,
        AllData = 5,
        FileProperties = 6
    }
}
