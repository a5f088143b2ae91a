/*
 * Each unit's value is its size in bytes or seconds, so casting gives the multiplier.
 */
namespace Quarevio.Core.Formatting;

public enum DataSizeUnit : long
{
    Bytes = 1L,
    Kilobytes = 1024L,
    Megabytes = 1048576L,
    Gigabytes = 1073741824L,
    Terabytes = 1099511627776L
}

public enum DurationUnit
{
    Seconds = 1,
    Minutes = 60,
    Hours = 3600
}
