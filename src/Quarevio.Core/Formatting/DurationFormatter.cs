/*
 * Turns second counts into short duration text. Large spans become fractional man-weeks or
 * man-days, depending on the TimeUnit, using 8-hour days and 5-day weeks. Shorter ones become
 * hours, minutes and seconds through localized resource formats, optionally cut off after maxLevel
 * parts. GetUnits, GetUnitsString and GetRatio pick a chart unit for a value.
 */
using Quarevio.Server.Definitions.Settings;
using System;
using System.Linq;
using System.Text;

namespace Quarevio.Core.Formatting;

public static class DurationFormatter
{
    public const int HoursInManDay = 8;
    public const int ManDaysInWeek = 5;
        
    public static string Format(long? seconds, TimeUnit timeUnit, int? maxLevel = null)
    {
        var span = TimeSpan.FromSeconds(seconds ?? 0);

        // Example: 144000 s is 40 h, which is 5 man-days and 1 man-week. WeeksManDaysHoursMinutes
        // gives "1 MW" and ManDaysHoursMinutes gives "5 MD".
        var manDays = span.TotalHours / HoursInManDay;
        var manWeeks = manDays / ManDaysInWeek;

        //Human Week
        if (timeUnit == TimeUnit.WeeksManDaysHoursMinutes && manWeeks >= 1)
        {
            return $"{manWeeks:0.#} MW";
        }

        //Human day
        if (timeUnit is TimeUnit.ManDaysHoursMinutes or TimeUnit.WeeksManDaysHoursMinutes && manDays >= 1)
        {
            return $"{manDays:0.#} MD";
        }

        var sb = new StringBuilder();

        int level = 0;

        // hours
        int hours = (int)span.TotalHours;
        // Hours come from TotalHours, so whole days fold into the hour count. Under other TimeUnit
        // values, 30 h shows as 30 hours.
        if (hours > 0)
        {
            sb.AppendFormat(Resources.Resources.DurationFormatHoursShort, hours);
            level++;
        }

        // Example: 3725 s with maxLevel 1 stops after the hours part and drops the 2 minutes and 5
        // seconds.
        if (maxLevel.HasValue && level == maxLevel.Value)
        {
            return sb.ToString();
        }

        // minutes
        if (span.Minutes > 0)
        {
            if (level > 0)
            {
                sb.Append(' ');
            }
            sb.AppendFormat(Resources.Resources.DurationFormatMinutesShort, span.Minutes);
            level++;
        }

        if (maxLevel.HasValue && level == maxLevel.Value)
        {
            return sb.ToString();
        }

        // seconds
        if (span.Seconds > 0 || level == 0)
        {
            // Reached when seconds are nonzero or nothing was written yet, so null or 0 input
            // prints a zero-seconds part. The space only separates this part from earlier ones.
            if (level > 0)
            {
                sb.Append(' ');
            }
            sb.AppendFormat(Resources.Resources.DurationFormatSecondsShort, span.Seconds);
        }

        return sb.ToString();
    }

    public static DurationUnit GetUnits(long seconds)
    {
        var ts = TimeSpan.FromSeconds(seconds);
        // Truncation picks the largest unit with at least one whole count: 59 s gives Seconds, 60
        // s gives Minutes and 3600 s gives Hours.
        if ((int)ts.TotalHours > 0)
        {
            return DurationUnit.Hours;
        }
        else if ((int)ts.TotalMinutes > 0)
        {
            return DurationUnit.Minutes;
        }
        else
        {
            return DurationUnit.Seconds;
        }
    }
 

    public static string GetUnitsString(DurationUnit units)
    {
        return units switch
        {
            DurationUnit.Seconds => Resources.Resources.ChartSeconds,
            DurationUnit.Minutes => Resources.Resources.ChartMinutes,
            DurationUnit.Hours => Resources.Resources.ChartHours,
            _ => throw new InvalidOperationException($"Units of range, units={units}"),
        };
    }

    public static string GetUnitsString(long seconds)
    {
        var units = DurationFormatter.GetUnits(seconds);
        return GetUnitsString(units);
    }
    /// <summary>
    /// Returns the DurationUnit's numeric value as the ratio.
    /// </summary>
    public static int GetRatio(DurationUnit units)
    {
        return (int)units;
    }
}
