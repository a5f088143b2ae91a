using System;

namespace Quarevio.Utility.Xml.Extensions
{
    /// <summary>
    /// Year-first packing keeps numeric order equal to chronological order for years 1 to 9999.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Converts the specified DateTime to a long using the specified format - YYYYMMDDHHmmss
        /// </summary>
        /// <param name="dtServer">DateTime value to convert</param>
        /// <returns>long value of the date in the specified format - YYYYMMDDHHmmss</returns>
        public static long ToLongDateTime(this DateTime dtServer)
        {
            // The L suffix forces long arithmetic, since a four-digit year times ten billion
            // overflows int. Each field takes two decimal digits, e.g. 2024-03-05 14:07:09 gives
            // 20240305140709.
            return dtServer.Year * 10_000_000_000L +
                   dtServer.Month * 100_000_000 +
                   dtServer.Day * 1_000_000 +
                   dtServer.Hour * 10_000 +
                   dtServer.Minute * 100 +
                   dtServer.Second;
        }

        /// <summary>
        /// Converts the specified DateTime to a long using the specified format - YYYYMMDD
        /// </summary>
        /// <param name="dtServer">DateTime value to convert</param>
        /// <returns>long value of the date in the specified format - YYYYMMDD</returns>
        public static long ToLongDate(this DateTime dtServer)
        {
            // Example: 2024-03-05 gives 20240305. Time of day and Kind are dropped, so converting
            // back yields midnight.
            return dtServer.Year * 10_000L +
                   dtServer.Month * 100 +
                   dtServer.Day;
        }
    }
}
