/*
 * Converts an instant to a zone's wall-clock time by adding that zone's UTC offset at that
 * instant, so daylight saving is applied per date.
 */
namespace Quarevio.Core.Extensions;
public static class DateTimeOffsetExtensions
{
    public static DateTime AdjustToTimeZone(this DateTimeOffset dateTimeOffset, TimeZoneInfo timeZoneInfo)
    {
        var adjustedTimeSpan = timeZoneInfo.GetUtcOffset(dateTimeOffset);
        return dateTimeOffset.UtcDateTime.Add(adjustedTimeSpan);
    }
}
