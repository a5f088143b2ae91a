/*
 * Round-trips instants through "yyyy-MM-dd HH:mm:ss" UTC text using the invariant culture. The
 * text carries no offset, and parsing assumes UTC.
 */
using System;

namespace Quarevio.Core.Formatting;

public static class DateTimeOffsetFormatter
{
    public static readonly string SimpleDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

    public static string ToUniversalSimpleDateTimeString(this DateTimeOffset dateTimeOffset, string? format = null)
    {
        // Converting first means 10:00 at +02:00 prints as 08:00; a custom format also shows UTC
        // time.
        var universalDateTimeOffset = dateTimeOffset.ToUniversalTime();
        return universalDateTimeOffset.ToString(format ?? SimpleDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
    }

    public static DateTimeOffset ToUniversalSimpleDateTimeOffset(this string dateTimeOffsetString)
    {
        // ParseExact throws FormatException on any other layout. Sub-second precision is lost in
        // the round trip.
        return DateTimeOffset.ParseExact(dateTimeOffsetString, SimpleDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
    }
}
