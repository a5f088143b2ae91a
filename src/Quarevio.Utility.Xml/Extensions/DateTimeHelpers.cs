using System;

namespace Quarevio.Utility.Xml.Extensions
{
    public static class DateTimeHelpers
    {
        /// <summary>
        /// Converts the specified long to a DateTime using the specified format - YYYYMMDDHHmmss
        /// </summary>
        /// <param name="value">The value.</param>
        public static DateTime FromLongDateTime(long value)
        {
            // Peels two digits at a time from the right, the reverse of ToLongDateTime. A field
            // above 99 does not fit its slot, so out-of-range values come out as wrong parts, and
            // the DateTime constructor throws.
            var second = value % 100;
            value = value / 100;
            var minute = value % 100;
            value = value / 100;
            var hour = value % 100;
            value = value / 100;
            var day = value % 100;
            value = value / 100;
            var month = value % 100;
            value = value / 100;
            var year = value;

            // The result has DateTimeKind.Unspecified, and any time zone is lost.
            return new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, (int)second);
        }

        /// <summary>
        /// Converts the specified string to a DateTime using the specified format - YYYYMMDDHHmmss
        /// </summary>
        /// <param name="value">String value</param>
        public static DateTime FromLongDateTime(string value)
        {
            // Convert.ToInt64 returns 0 for null, which then fails in the DateTime constructor. It
            // throws FormatException for non-numeric text.
            return FromLongDateTime(Convert.ToInt64(value));
        }

        /// <summary>
        /// Converts the specified long to a DateTime using the specified format - YYYYMMDD
        /// </summary>
        /// <param name="date">The value.</param>
        public static DateTime FromLongDate(long date)
        {
            // Example: 20240305 splits into day 5, month 3, year 2024.
            var day = date % 100;
            date = date / 100;
            var month = date % 100;
            date = date / 100;
            var year = date;

            return new DateTime((int)year, (int)month, (int)day);
        }

        /// <summary>
        /// Converts the specified string to a DateTime using the specified format - YYYYMMDD
        /// </summary>
        /// <param name="value">The value.</param>
        public static DateTime FromLongDate(string value)
        {
            return FromLongDate(Convert.ToInt64(value));
        }

        /// <summary>
        /// Converts given time value stored as long format - HHmm to a DateTime in which only the time is set
        /// </summary>
        /// <param name="time">long value in format - HHmm to convert to a DateTime</param>
        public static DateTime FromLongTime(long time)
        {
            var minute = time % 100;
            time = time / 100;
            var hour = time;

            // The date part is a fixed placeholder, and seconds are always zero. Callers should
            // compare only TimeOfDay. Hours above 23 throw.
            return new DateTime(2000, 07, 15, (int)hour, (int)minute, 0); //only Time is must to have - date is ignored for a shift
        }
    }
}
