/*
 * Plans periodic archiving runs. GetNextRun takes the start of the next archiving period and
 * subtracts the months of data to keep, which gives the cutoff to archive up to. It compares that
 * cutoff with the first year not yet archived. If older data reaches past that year, it schedules
 * the nearest weekend evening and caps the cutoff at that year, so the backlog is cleared one year
 * per run. Otherwise it waits for the first Saturday on or after the period start. Run times are
 * always 22:00 in the offset of now.
 */
using System;
using Quarevio.Server.Definitions;

namespace Quarevio.Core.Archivation
{
    public static class PeriodicArchivationHelper
    {
        const int ArchivationRunHour = 22;

        public static (DateTimeOffset nextRun, DateTimeOffset nextArchivationRange) GetNextRun(DateTimeOffset now, DateTimeOffset oldestRecord, ArchivationPeriod archivationPeriod, int keepDataMonths, DateTimeOffset? lastArchivationDataOlder)
        {
            var intervalStart = GetIntervalStart(now, archivationPeriod);
            var nextArchivationRange = intervalStart.AddMonths(-keepDataMonths);
            // The lower bound is 1 January of the year after the last archived cutoff, or after
            // the oldest record when nothing newer was archived; an oldest record in March 2021
            // gives 2022-01-01.
            var minArchivationRange = lastArchivationDataOlder.HasValue && lastArchivationDataOlder.Value > oldestRecord
                                        ? new DateTimeOffset(lastArchivationDataOlder.Value.Year + 1, 1, 1, 0, 0, 0, now.Offset)
                                        : new DateTimeOffset(oldestRecord.Year + 1, 1, 1, 0, 0, 0, now.Offset);
            DateTimeOffset nextRun;
            // Example: now 2024-05-10, Quarterly, with 12 months kept, gives 2023-07-01. That is
            // later than 2022-01-01, so the run comes this weekend and the range becomes
            // 2022-01-01.
            if (nextArchivationRange > minArchivationRange)
            {
                nextRun = GetClosestRunTime(now, true);
                nextArchivationRange = minArchivationRange;
            }
            else
            {
                nextRun = GetClosestRunTime(intervalStart);
            }
            return (nextRun, nextArchivationRange);
        }

        public static DateTimeOffset GetClosestRunTime(DateTimeOffset now, bool sundayAllowed = false)
        {
            TimeSpan runHour = new TimeSpan(ArchivationRunHour, 0, 0);

            // After 22:00 the search starts from the next day; exactly 22:00 still counts as
            // today.
            if (now.TimeOfDay > runHour)
            {
                now = now.AddDays(1);
            }

            int daysToSaturday = (DayOfWeek.Saturday - now.DayOfWeek + 7) % 7;
            int adjustDays;
            if (sundayAllowed)
            {
                int daysToSunday = (DayOfWeek.Sunday - now.DayOfWeek + 7) % 7;
                // Taking the smaller gap picks whichever weekend day comes first: a Monday gives 5
                // days to Saturday.
                adjustDays = Math.Min(daysToSaturday, daysToSunday);
            }
            else
            {
                adjustDays = daysToSaturday;
            }

            var runDate = now.AddDays(adjustDays);
            return new DateTimeOffset(runDate.Year, runDate.Month, runDate.Day, ArchivationRunHour, 0, 0, now.Offset);
        }

        private static DateTimeOffset GetIntervalStart(DateTimeOffset now, ArchivationPeriod archivationPeriod)
        {
            var firstDayOfMonth = new DateTimeOffset(now.Year, now.Month, 1, 0, 0, 0, now.Offset);
            switch (archivationPeriod)
            {
                case ArchivationPeriod.Monthly:
                    return firstDayOfMonth.AddMonths(1);
                case ArchivationPeriod.Quarterly:
                    // Goes to the next calendar quarter start: May is month 5, so (5-1)%3 is 1 and
                    // 3-1 gives two months to 1 July.
                    return firstDayOfMonth.AddMonths(3 - ((now.Month - 1) % 3));
                case ArchivationPeriod.SemiAnnually:
                    return firstDayOfMonth.AddMonths(6 - ((now.Month - 1) % 6));
                case ArchivationPeriod.Yearly:
                    return new DateTimeOffset(now.Year + 1, 1, 1, 0, 0, 0, now.Offset);
                default:
                    throw new ArgumentOutOfRangeException(nameof(archivationPeriod), $"Unsupported archivation period: {archivationPeriod}");
            }
        }
    }
}
