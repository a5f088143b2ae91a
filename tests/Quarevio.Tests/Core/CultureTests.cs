/*
 * Checks translation lookup, the culture wrapper and the duration, data-size and UTC date
 * formatters. Two translation classes reading one resource manager are registered through the
 * service-collection extensions and read back through a single IStringLocalizer. Each
 * culture-dependent call runs inside CultureWrapper.Execute or ExecuteAsync, so the result does
 * not depend on the culture of the machine running the tests.
 */
using System.Globalization;
using System.Resources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Quarevio.Core.Formatting;
using Quarevio.Core.Localization;
using Quarevio.Server.Definitions.Settings;

namespace Quarevio.Tests.Core;

// These check that CultureWrapper leaves the process-wide default culture alone, so they run alone.
[CollectionDefinition(nameof(CultureTests), DisableParallelization = true)]
public class CultureCollection { }

[Collection(nameof(CultureTests))]
public class CultureTests
{
    private static readonly ResourceManager Resources = new("Quarevio.Tests.Core.Translations", typeof(CultureTests).Assembly);

    /// <summary>
    /// Both classes read the same resource manager and differ only in the name handed to
    /// ResxJsonFile.
    /// </summary>
    public class TestTranslations() : ResxJsonFile(Resources, "Test");
    public class OtherTranslations() : ResxJsonFile(Resources, "Other");

    [Fact]
    public void Localizer_looks_keys_up_for_the_thread_language_with_en_US_fallback()
    {
        var services = new ServiceCollection();
        services.AddTranslation<TestTranslations>();
        services.AddTranslation<OtherTranslations>();
        // Registering TestTranslations a second time still leaves two IResxJsonFile services, so a
        // repeated registration is not added again.
        services.AddTranslation<TestTranslations>();
        services.AddTranslations();
        var provider = services.BuildServiceProvider();
        var localizer = provider.GetRequiredService<IStringLocalizer>();

        Assert.Equal(2, provider.GetServices<IResxJsonFile>().Count());
        CultureWrapper.Execute(new CultureInfo("pl-PL"), () =>
        {
            Assert.Equal("Cześć", localizer.GetStringValue("Greeting.Hello"));
            Assert.Equal("Monday", localizer.GetEnumString(DayOfWeek.Monday).Value);
            Assert.Equal("Value", localizer.GetStringValue("Other.Key"));
        });
        // The lower-case key finds the same entry as "Greeting.Hello", so keys match without
        // regard to case.
        Assert.Equal("Hello", CultureWrapper.Execute(new CultureInfo("en-GB"), () => localizer.GetStringValue("greeting.hello")));
        // Turkish lacks the key, so it comes from the en-US tree, built under another culture.
        Assert.Equal("Info", CultureWrapper.Execute(new CultureInfo("tr-TR"), () => localizer.GetStringValue("Menu.Info")));
    }

    [Fact]
    public async Task CultureWrapper_restores_the_previous_culture()
    {
        var before = CultureInfo.CurrentCulture;
        var processDefault = CultureInfo.DefaultThreadCurrentCulture;
        var inside = await CultureWrapper.ExecuteAsync(new CultureInfo("ja-JP"), async () =>
        {
            // Task.Yield makes the rest run as a continuation, so the culture seen after it shows
            // ExecuteAsync carries the culture across the await without touching the process
            // default.
            await Task.Yield();
            Assert.Equal(processDefault, CultureInfo.DefaultThreadCurrentCulture);
            return CultureInfo.CurrentCulture.Name;
        });
        Assert.Equal("ja-JP", inside);
        Assert.Equal(before, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// 3725 s is 1 h 2 min 5 s, and a level limit of 2 keeps the two largest units. For 3605 s the
    /// zero minutes are skipped, leaving hours and seconds. 90061 s stays in hours, and 120 s drops
    /// its zero seconds.
    /// </summary>
    [Theory]
    [InlineData(null, null, "0 s")]
    [InlineData(3725L, null, "1 h 2 min 5 s")]
    [InlineData(3725L, 2, "1 h 2 min")]
    [InlineData(3605L, 2, "1 h 5 s")]
    [InlineData(90061L, null, "25 h 1 min 1 s")]
    [InlineData(120L, null, "2 min")]
    public void Duration_is_written_with_the_resource_formats(long? seconds, int? maxLevel, string expected)
    {
        Assert.Equal(expected, CultureWrapper.Execute(CultureInfo.InvariantCulture, () => DurationFormatter.Format(seconds, TimeUnit.HoursMinutes, maxLevel)));
    }

    /// <summary>
    /// 144000 s is 40 h, which is one man-week or 5 man-days of 8 h. 43200 s is 12 h, or 1.5
    /// man-days, and 7200 s, under one man-day, is written in hours.
    /// </summary>
    [Theory]
    [InlineData(144000L, TimeUnit.WeeksManDaysHoursMinutes, "1 MW")]
    [InlineData(144000L, TimeUnit.ManDaysHoursMinutes, "5 MD")]
    [InlineData(43200L, TimeUnit.WeeksManDaysHoursMinutes, "1.5 MD")]
    [InlineData(7200L, TimeUnit.ManDaysHoursMinutes, "2 h")]
    public void Duration_in_man_days_and_weeks(long seconds, TimeUnit unit, string expected)
    {
        Assert.Equal(expected, CultureWrapper.Execute(CultureInfo.InvariantCulture, () => DurationFormatter.Format(seconds, unit)));
    }

    [Fact]
    public void Duration_units_and_sizes()
    {
        Assert.Equal("Number of Hours", DurationFormatter.GetUnitsString(3600));
        Assert.Equal("Number of Seconds", DurationFormatter.GetUnitsString(59));
        Assert.Equal(60, DurationFormatter.GetRatio(DurationFormatter.GetUnits(60)));

        CultureWrapper.Execute(CultureInfo.InvariantCulture, () =>
        {
            // 1536 is 1.5 times 1024. Zero gives "0 B" unless the flag asks for empty output, a
            // negative size gives empty text, and TB is the largest unit, so 2048 TB is not
            // carried higher.
            Assert.Equal("1.5 kB", DataSizeFormatter.FormatWithUnits(1536));
            Assert.Equal("0 B", DataSizeFormatter.FormatWithUnits(0));
            Assert.Equal("", DataSizeFormatter.FormatWithUnits(0, true));
            Assert.Equal("", DataSizeFormatter.FormatWithUnits(-1));
            Assert.Equal("2048 TB", DataSizeFormatter.FormatWithUnits(2048L * 1024 * 1024 * 1024 * 1024));
        });
        // Exactly 1024 still counts as bytes, while 1025 moves to kilobytes.
        Assert.Equal(DataSizeUnit.Bytes, DataSizeFormatter.GetUnits(1024));
        Assert.Equal("kB", DataSizeFormatter.GetUnitsString(DataSizeFormatter.GetUnits(1025)));
        Assert.Equal(1048576L, DataSizeFormatter.GetRatio(DataSizeUnit.Megabytes));
    }

    [Fact]
    public void Dates_are_written_and_read_in_utc()
    {
        var moment = new DateTimeOffset(2024, 3, 1, 10, 30, 0, TimeSpan.FromHours(2));
        // 10:30 at +02:00 is written as 08:30 UTC. Reading it back under th-TH, whose default
        // calendar is Thai Buddhist, gives the same moment, so neither direction follows the
        // current culture's calendar.
        var text = CultureWrapper.Execute(new CultureInfo("fi-FI"), () => moment.ToUniversalSimpleDateTimeString());
        Assert.Equal("2024-03-01 08:30:00", text);
        Assert.Equal(moment, CultureWrapper.Execute(new CultureInfo("th-TH"), () => text.ToUniversalSimpleDateTimeOffset()));
        Assert.Throws<FormatException>(() => "01.03.2024".ToUniversalSimpleDateTimeOffset());
    }
}
