/*
 * Kind of file match in a data category rule, numbered from 1.
 */
namespace Quarevio.Server.Definitions
{
    public enum DataCategoryContentRuleFileType
    {
        Category = 1,
        Extension = 2
    }
}
