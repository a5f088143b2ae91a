/*
 * Kind of web match in a data category rule, either a category or a URL.
 */
namespace Quarevio.Server.Definitions
{
    public enum DataCategoryContentRuleWebType
    {
        Category = 1,
        Url = 2
    }
}
