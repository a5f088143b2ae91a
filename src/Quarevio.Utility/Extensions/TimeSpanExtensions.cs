/*
 * Tests the sign of a TimeSpan's ticks, and zero is not negative.
 */
using Quarevio.Utility.Definitions;
using System;

namespace Quarevio.Utility.Extensions
{
    public static class TimeSpanExtensions
    {
        public static bool IsNegative(this TimeSpan timeSpan) =>
            timeSpan.Ticks < 0;
    }
}
