/*
 * Formats category ids as strings: each enum overload casts its value to long and calls the
 * numeric overload, which formats with "D10" so the result is zero-padded to at least ten digits.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Database.Core.Enums
{
    public static class Category
    {
        public const long AllCategories = -1;
        public const int UnknownCategory = 1;

        public static string GetStringId(long id)
        {
            // A negative id such as AllCategories (-1) keeps its minus sign ahead of the padding,
            // giving "-0000000001".
            return id.ToString("D10");
        }

        public static string GetStringId(this ApplicationCategoryType type)
        {
            return GetStringId((long)type);
        }

        public static string GetStringId(this WebCategoryType type)
        {
            return GetStringId((long)type);
        }

        public static string GetStringId(this ExtensionCategoryType type)
        {
            return GetStringId((long)type);
        }
    }
}
