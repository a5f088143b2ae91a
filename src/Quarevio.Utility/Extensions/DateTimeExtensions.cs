/*
 * Extension helpers that rebuild a DateTime with one time or date part replaced, move it to the
 * start or end of its day, convert to and from ISO 8601 text, and pack its parts into
 * decimal-digit longs. The hour, minute, second and day-bound methods all go through ChangeTime,
 * which keeps the year, month, day and Kind.
 */
using System;
using System.Globalization;

namespace Quarevio.Utility.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The DateTime constructor drops ticks below one millisecond and throws
        /// ArgumentOutOfRangeException for a part out of range, such as minutes set to 60.
        /// </summary>
        private static DateTime ChangeTime(this DateTime dateTime, int hours, int minutes, int seconds, int milliseconds)
        {
            return new DateTime(
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                hours,
                minutes,
                seconds,
                milliseconds,
                dateTime.Kind);
        }

        public static DateTime ChangeSeconds(this DateTime dateTime, int seconds)
        {
            return ChangeTime(dateTime, dateTime.Hour, dateTime.Minute, seconds, dateTime.Millisecond);
        }

        public static DateTime ChangeMinutes(this DateTime dateTime, int minutes)
        {
            return ChangeTime(dateTime, dateTime.Hour, minutes, dateTime.Second, dateTime.Millisecond);
        }

        public static DateTime ChangeHours(this DateTime dateTime, int hours)
        {
            return ChangeTime(dateTime, hours, dateTime.Minute, dateTime.Second, dateTime.Millisecond);
        }

        /// <summary>
        /// Keeps the time of day and the Kind, as the other Change methods do.
        /// </summary>
        public static DateTime ChangeDay(this DateTime dateTime, int day)
        {
            // Building midnight of the new day and then adding TimeOfDay keeps sub-millisecond
            // ticks. A day past the end of the month, such as 31 in a 30-day month, throws.
            return new DateTime(dateTime.Year, dateTime.Month, day, 0, 0, 0, dateTime.Kind).Add(dateTime.TimeOfDay);
        }

        public static DateTime ToDayStart(this DateTime dateTime)
        {
            return ChangeTime(dateTime, 0, 0, 0, 0);
        }

        public static DateTime ToDayEnd(this DateTime dateTime)
        {
            return ChangeTime(dateTime, 23, 59, 59, 990);
        }

        public static DateTime ParseISO8601(string text)
        {
            // A null provider means the current culture, and RoundtripKind lets a trailing Z parse
            // as Utc.
            return DateTime.Parse(text, null, DateTimeStyles.RoundtripKind);
        }

        public static string ToISO8601(this DateTime dateTime)
        {
            return dateTime.ToString("o", CultureInfo.InvariantCulture);
        }

        public static long ToLongDateTime(this DateTime dtServer)
        {
            // Packs the parts as yyyyMMddHHmmss in decimal digits, which gives a 14-digit number
            // for a four-digit year. The long casts keep the year term from overflowing int.
            return ((long)dtServer.Year * 10000000000) +
                   ((long)dtServer.Month * 100000000) +
                   ((long)dtServer.Day * 1000000) +
                   ((long)dtServer.Hour * 10000) +
                   ((long)dtServer.Minute * 100) +
                   ((long)dtServer.Second);
        }

        public static long ToLongDate(this DateTime dtServer)
        {
            // Packs the date as yyyyMMdd, which gives an 8-digit number for a four-digit year.
            return ((long)dtServer.Year * 10000) +
                   ((long)dtServer.Month * 100) +
                   ((long)dtServer.Day);
        }
    }
}
