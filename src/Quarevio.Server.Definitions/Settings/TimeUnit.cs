/*
 * Three time units numbered 0 to 2 explicitly, each with a camelCase EnumMember string.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Settings
{
	public enum TimeUnit
	{
		[EnumMember(Value = "hoursMinutes")]
		HoursMinutes = 0,
		[EnumMember(Value = "manDaysHoursMinutes")]
		ManDaysHoursMinutes = 1,
		[EnumMember(Value = "weeksManDaysHoursMinutes")]
		WeeksManDaysHoursMinutes = 2
	}
}
