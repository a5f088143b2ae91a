/*
 * Resolves a readable name for an enum value from its DisplayAttribute, falling back to the
 * value's ToString.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Quarevio.Server.Definitions.Extensions;

public static class EnumExtensions
{
	public static string GetDisplayNameString<T>(this T value) where T : Enum
	{
		// Combined flags or undefined numbers match no member name, so the array is empty and
		// ToString is returned.
		var memInfo = typeof(T).GetMember(value.ToString());

		if (memInfo is null || memInfo.Length == 0)
		{
			return value.ToString();
		}

		foreach (var mInfo in memInfo)
		{
			var displayAttribute = mInfo.GetCustomAttribute<DisplayAttribute>();
			if (displayAttribute is not null)
			{
				return displayAttribute.GetName();
			}
		}

		return value.ToString();
	}
}
