/*
 * Returns the later of two DateTime values, or the second one when they are equal.
 */
namespace Quarevio.Core.Helpers;

public static class DateTimeHelper
{
    public static DateTime Max(DateTime d1, DateTime d2)
    {
        return d1 > d2 ? d1 : d2;
    }
}
