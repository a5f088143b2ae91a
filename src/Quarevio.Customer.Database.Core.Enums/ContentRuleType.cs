/*
 * Defines content match kinds and content rule purposes; ContentMatchType assigns no value 0 or 1.
 */
namespace Quarevio.Customer.Database.Core.Enums
{
    public enum ContentMatchType
    {
        NotSet = -1,
        ContentKeyword = 2,
        ContentRegex = 3,
        ContentUserClassification = 4,
        ContentUserClassificationRegex = 5
    }

    public enum ContentRuleType
    {
        Tagging = 0,
        ContentControl = 1,
        DataCat = 2
    }
}
