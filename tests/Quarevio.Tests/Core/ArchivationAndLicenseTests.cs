/*
 * Checks PeriodicArchivationHelper's choice of archive run times and ranges, and
 * LicenseCapabilityHelper's limits for each licence type, against fixed expected values. All times
 * come from D with a fixed one-hour offset, so the expected and computed values share the same
 * offset.
 */
using Quarevio.Core.Archivation;
using Quarevio.Core.License;
using Quarevio.Server.Definitions;
using Quarevio.Server.Definitions.Reports;

namespace Quarevio.Tests.Core;

public class ArchivationAndLicenseTests
{
    private static readonly TimeSpan Offset = TimeSpan.FromHours(1);

    /// <summary>
    /// The hour defaults to midnight; every expected run time uses hour 22.
    /// </summary>
    private static DateTimeOffset D(int year, int month, int day, int hour = 0) => new(year, month, day, hour, 0, 0, Offset);

    [Theory]
    [InlineData(ArchivationPeriod.Monthly, 2024, 3, 2)]
    [InlineData(ArchivationPeriod.Quarterly, 2024, 4, 6)]
    [InlineData(ArchivationPeriod.SemiAnnually, 2024, 7, 6)]
    [InlineData(ArchivationPeriod.Yearly, 2025, 1, 4)]
    public void Next_run_is_the_saturday_evening_after_the_period_ends(ArchivationPeriod period, int year, int month, int day)
    {
        // Oldest record is recent, so nothing is due yet and the run waits for the period's end.
        var (nextRun, range) = PeriodicArchivationHelper.GetNextRun(D(2024, 2, 14), D(2023, 6, 1), period, 12, null);

        // The run falls on the first Saturday of the month after the period containing now ends,
        // at 22:00, and the range is the first of that month moved back by the 12 retention
        // months.
        Assert.Equal(D(year, month, day, 22), nextRun);
        Assert.Equal(new DateTimeOffset(year, month, 1, 0, 0, 0, Offset).AddMonths(-12), range);
    }

    [Fact]
    public void Overdue_data_is_archived_at_the_nearest_weekend_one_year_at_a_time()
    {
        // Wednesday 2024-02-14: the nearest Saturday or Sunday evening.
        var (nextRun, range) = PeriodicArchivationHelper.GetNextRun(D(2024, 2, 14), D(2019, 5, 1), ArchivationPeriod.Monthly, 12, null);
        // The oldest record is years past retention, so the run is the coming Saturday at 22:00
        // and the range is the start of the year after the oldest record's year.
        Assert.Equal(D(2024, 2, 17, 22), nextRun);
        Assert.Equal(D(2020, 1, 1), range);

        // Passing the previous range as the last argument moves the next range on by exactly one
        // year.
        var (_, afterLast) = PeriodicArchivationHelper.GetNextRun(D(2024, 2, 14), D(2019, 5, 1), ArchivationPeriod.Monthly, 12, D(2020, 1, 1));
        Assert.Equal(D(2021, 1, 1), afterLast);
    }

    [Theory]
    [InlineData(2024, 2, 17, 21, false, 17)] // Saturday before the run hour
    [InlineData(2024, 2, 17, 23, false, 24)] // Saturday after the run hour
    [InlineData(2024, 2, 17, 23, true, 18)] // Sunday allowed
    public void Closest_run_time(int year, int month, int day, int hour, bool sunday, int expectedDay)
    {
        // Before 22:00 on a Saturday the same evening is chosen; after it the next Saturday is
        // chosen, or the next day when Sunday is allowed.
        Assert.Equal(D(2024, 2, expectedDay, 22), PeriodicArchivationHelper.GetClosestRunTime(D(year, month, day, hour), sunday));
    }

    [Theory]
    [InlineData(ProductLicenseType.Standard, 5, 5, 32, 1, false)]
    [InlineData(ProductLicenseType.FullNA, 20, 5, 92, 3, true)]
    [InlineData(ProductLicenseType.FullRU, null, 10, 185, 6, true)]
    [InlineData(ProductLicenseType.Smb, 30, 5, 92, 3, true)]
    public void Capabilities_follow_the_licence_type(ProductLicenseType type, int? reports, int layouts, int days, int months, bool sharedLayouts)
    {
        // A null report limit, as for FullRU, means no cap on the number of reports.
        Assert.Equal(reports, LicenseCapabilityHelper.GetReportsCountLimit(type));
        Assert.Equal(layouts, LicenseCapabilityHelper.GetReportLayoutsCountLimit(type));
        Assert.Equal(days, LicenseCapabilityHelper.GetReportRangeDays(type));
        Assert.Equal(months, LicenseCapabilityHelper.GetReportRangeMonths(type));
        Assert.Equal(sharedLayouts, LicenseCapabilityHelper.IsCustomSharedLayoutsEnabled(type));
    }

    [Fact]
    public void Limits_count_the_item_being_added_and_honour_overrides()
    {
        // The bool says whether an item is being added: 5 layouts fit Standard's limit of 5, but
        // adding one does not. A non-null override replaces the type's limit, so FullNA at 20
        // reports fails on its own limit but passes with 50.
        Assert.True(LicenseCapabilityHelper.IsReportLayoutsWithinLimit(5, false, ProductLicenseType.Standard, null));
        Assert.False(LicenseCapabilityHelper.IsReportLayoutsWithinLimit(5, true, ProductLicenseType.Standard, null));
        Assert.False(LicenseCapabilityHelper.IsReportLayoutsWithinLimit(2, true, ProductLicenseType.FullRU, 2));
        Assert.True(LicenseCapabilityHelper.IsReportsWithinLimit(1000, true, ProductLicenseType.FullRU, null));
        Assert.False(LicenseCapabilityHelper.IsReportsWithinLimit(20, true, ProductLicenseType.FullNA, null));
        Assert.True(LicenseCapabilityHelper.IsReportsWithinLimit(20, true, ProductLicenseType.FullNA, 50));
        Assert.False(LicenseCapabilityHelper.IsReportFrequencyAllowed(ReportFrequency.Monthly, ProductLicenseType.Standard));
        Assert.True(LicenseCapabilityHelper.IsReportFrequencyAllowed(ReportFrequency.Weekly, ProductLicenseType.Standard));
        // Standard allows 32 days: a range of exactly 32 days passes, while 32 days and 23 hours
        // does not.
        Assert.True(LicenseCapabilityHelper.IsReportTimeRangeAllowed(D(2024, 1, 1), D(2024, 2, 2), ProductLicenseType.Standard));
        Assert.False(LicenseCapabilityHelper.IsReportTimeRangeAllowed(D(2024, 1, 1), D(2024, 2, 2, 23), ProductLicenseType.Standard));
        // An unknown licence value throws ArgumentException rather than getting a default.
        Assert.Throws<ArgumentException>(() => LicenseCapabilityHelper.GetReportRangeDays((ProductLicenseType)99));
    }
}
