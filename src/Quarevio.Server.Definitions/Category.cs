/*
 * Formats category IDs from different category enums into one fixed-width string form.
 */
namespace Quarevio.Server.Definitions;

public static class Category
{
   	public const int UnknownCategory = (int)ApplicationCategoryType.Unknown;
   	public const long AllCategories = -1;
   	
   	public static string GetStringId(long id)
   	{
   		// Pads to ten digits, e.g. 1000 gives 0000001000; AllCategories (-1) gives -0000000001.
   		return id.ToString("D10");
   	}
   	
   	public static string GetStringId(this ApplicationCategoryType type)
   	{
   		return GetStringId((long) type);
   	}
   	public static string GetStringId(this WebCategoryType type)
   	{
   		return GetStringId((long) type);
   	}
   	public static string GetStringId(this ExtensionCategoryType type)
   	{
   		return GetStringId((long) type);
   	}
}
