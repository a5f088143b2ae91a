/*
 * Tests helpers from Quarevio.Utility. These are queue trimming, DateTime part changes and digit
 * packing, ISO 8601 round trips, and typed reads of XML attributes and element text. They also
 * cover waiting for a process to exit, fire-and-forget tasks with a fault handler, and the mapping
 * between DLP actions and database integers. The process test starts sh and sleep, so it needs a
 * POSIX host. The fire-and-forget test counts semaphore releases to know when its background work
 * has finished.
 */
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using Quarevio.Utility.Async;
using Quarevio.Utility.Definitions;
using Quarevio.Utility.Extensions;

namespace Quarevio.Tests.Foundation;

// 022 Quarevio.Utility extensions, task helper and DLP action converter.
public class UtilityExtensionsTests
{
    /// <summary>
    /// Dequeuing stops at the first item that fails the predicate. For 1, 2, 3, 1 it removes 1 and
    /// 2 and keeps 3, 1, so the later 1 stays.
    /// </summary>
    [Theory]
    [InlineData(new[] { 1, 2, 3, 1 }, 2, new[] { 3, 1 })]
    [InlineData(new[] { 5, 1 }, 0, new[] { 5, 1 })]
    [InlineData(new[] { 1, 2 }, 2, new int[0])]
    [InlineData(new int[0], 0, new int[0])]
    public void RemoveWhile_DequeuesLeadingMatches(int[] items, int removed, int[] left)
    {
        var queue = new Queue<int>(items);

        Assert.Equal(removed, queue.RemoveWhile(x => x < 3));
        Assert.Equal(left, queue);
    }

    [Fact]
    public void DateTime_ChangesPartsAndPacksDigits()
    {
        var time = new DateTime(2024, 3, 5, 14, 7, 9, 123, DateTimeKind.Utc);

        Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 30, 123, DateTimeKind.Utc), time.ChangeSeconds(30));
        // DateTime equality ignores Kind, so the next checks confirm on their own that Utc is
        // kept.
        Assert.Equal(new DateTime(2024, 3, 5, 14, 45, 9, 123), time.ChangeMinutes(45));
        Assert.Equal(new DateTime(2024, 3, 5, 2, 7, 9, 123), time.ChangeHours(2));
        Assert.Equal(DateTimeKind.Utc, time.ChangeHours(2).Kind);
        Assert.Equal(new DateTime(2024, 3, 20, 14, 7, 9, 123), time.ChangeDay(20));
        Assert.Equal(DateTimeKind.Utc, time.ChangeDay(20).Kind);
        Assert.Equal(new DateTime(2024, 3, 5), time.ToDayStart());
        // The day end is 23:59:59.990, not a later fraction of that second.
        Assert.Equal(new DateTime(2024, 3, 5, 23, 59, 59, 990), time.ToDayEnd());
        // The parts are packed as yyyyMMddHHmmss into one long, dropping the milliseconds, so
        // 14:07:09 on 5 March 2024 gives 20240305140709.
        Assert.Equal(20240305140709, time.ToLongDateTime());
        Assert.Equal(20240305, time.ToLongDate());
        // Setting minutes to 60 is out of range and throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => time.ChangeMinutes(60));
    }

    [Theory]
    [InlineData("2024-03-05T14:07:09.0000000Z", DateTimeKind.Utc)]
    [InlineData("2024-03-05T14:07:09.0000000", DateTimeKind.Unspecified)]
    public void DateTime_ISO8601RoundTripsKind(string text, DateTimeKind kind)
    {
        // A trailing Z parses as Utc and no suffix parses as Unspecified. ToISO8601 writes seven
        // fraction digits and keeps that suffix, so the text comes back identical.
        var parsed = DateTimeExtensions.ParseISO8601(text);

        Assert.Equal(kind, parsed.Kind);
        Assert.Equal(text, parsed.ToISO8601());
    }

    [Theory]
    [InlineData(-1, true)]
    [InlineData(0, false)]
    public void TimeSpan_IsNegative(long ticks, bool negative)
    {
        // Zero is not negative, only values below it are.
        Assert.Equal(negative, TimeSpan.FromTicks(ticks).IsNegative());
    }

    [Fact]
    public void XElement_ReadsAttributes()
    {
        var element = XElement.Parse("<e s='x' b='true' bi='2' zero='0' l='9000000000' en='42' />");

        Assert.Equal("x", element.AttributeString("s"));
        Assert.Null(element.AttributeString("none"));
        Assert.True(element.AttributeBool("b"));
        // AttributeBoolInt reads any non-zero integer as true, so 2 is true and 0 is false.
        Assert.True(element.AttributeBoolInt("bi"));
        Assert.False(element.AttributeBoolInt("zero"));
        // AttributeLong holds values beyond the int range.
        Assert.Equal(9000000000L, element.AttributeLong("l"));
        Assert.Equal(9000000000L, element.AttributeLongOptional("l"));
        Assert.Null(element.AttributeLongOptional("none"));
        // AttributeEnum casts the number without checking that the enum defines it.
        Assert.Equal((DlpAction)42, element.AttributeEnum<DlpAction>("en"));
        // A missing attribute throws ArgumentNullException for the int read, while non-numeric
        // text throws FormatException.
        Assert.Throws<ArgumentNullException>(() => element.AttributeInt("none"));
        Assert.Throws<FormatException>(() => element.AttributeInt("s"));
    }

    [Fact]
    public void XmlNode_ReadsElementTexts()
    {
        var doc = new XmlDocument();
        doc.LoadXml("<r><t>a</t><b>TRUE</b><one>1</one><i>-12</i><d>1.5</d><dt>2024-03-05T14:07:09Z</dt><en>Deny</en><bad>deny</bad></r>");
        var root = doc.DocumentElement;

        Assert.Equal("a", root.ElementText("t"));
        Assert.Null(root.ElementTextOptional("missing"));
        // ElementTextBool accepts "TRUE" regardless of its case.
        Assert.True(root.ElementTextBool("b"));
        Assert.Equal(-12, root.ElementTextInt("i"));
        Assert.Equal(1.5m, root.ElementTextDecimal("d"));
        Assert.Equal(DateTimeKind.Utc, root.ElementTextDateTimeISO8601("dt").Kind);
        Assert.Equal(DlpAction.Deny, root.ElementTextEnumOptional<DlpAction>("en"));
        Assert.Null(root.ElementTextEnumOptional<DlpAction>("missing"));
        // Enum names match case-sensitively: "Deny" parses, while "deny" throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => root.ElementTextEnumOptional<DlpAction>("bad"));
        // The optional bool read takes only true or false text, so "1" throws FormatException.
        Assert.Throws<FormatException>(() => root.ElementTextBoolOptional("one"));
        // The non-optional readers throw NullReferenceException when the element is missing.
        Assert.Throws<NullReferenceException>(() => root.ElementText("missing"));
        Assert.Throws<NullReferenceException>(() => root.ElementTextInt("missing"));
    }

    [Fact]
    public async Task WaitForExitAsync_CompletesOnExitAndThrowsOnCancel()
    {
        using var quick = Process.Start("sh", "-c \"exit 0\"");
        await ProcessExtensions.WaitForExitAsync(quick).WaitAsync(TimeSpan.FromSeconds(10));
        Assert.True(quick.HasExited);
        // Awaiting a process that has already exited completes again without waiting.
        await ProcessExtensions.WaitForExitAsync(quick);

        using var slow = Process.Start("sleep", "30");
        try
        {
            using var cancel = new CancellationTokenSource(TimeSpan.FromMilliseconds(100));
            // Cancellation throws TaskCanceledException and leaves the process running, so the
            // finally block must kill it.
            await Assert.ThrowsAsync<TaskCanceledException>(() => ProcessExtensions.WaitForExitAsync(slow, cancel.Token));
            Assert.False(slow.HasExited);
        }
        finally
        {
            slow.Kill();
        }
    }

    [Fact]
    public async Task FireForget_HandsOnlyFaultsToHandler()
    {
        var faults = new List<Exception>();
        var done = new SemaphoreSlim(0);
        var error = new InvalidOperationException("x");
        // The handler records the fault and releases the semaphore. The success case releases it
        // directly, so three waits cover two faults and one success.
        Action<Exception> handler = ex => { lock (faults) faults.Add(ex); done.Release(); };

        TaskHelper.FireForget(new Action(() => throw error), handler);
        TaskHelper.FireForget(async () => { await Task.Yield(); throw error; }, handler);
        TaskHelper.FireForget(() => done.Release(), handler);
        // With no handler, this fault is never reported, so it adds neither a fault nor a release.
        TaskHelper.FireForget(new Action(() => throw error));

        for (var i = 0; i < 3; i++)
        {
            Assert.True(await done.WaitAsync(TimeSpan.FromSeconds(10)));
        }
        // The short delay gives a stray handler call time to land before the check that exactly
        // two faults were seen.
        await Task.Delay(50);
        Assert.Equal(new[] { error, error }, faults);
        Assert.True(TaskHelper.CompletedTask.IsCompleted);
        Assert.Throws<ArgumentNullException>(() => TaskHelper.FireForget((Action)null));
        Assert.Throws<ArgumentNullException>(() => TaskHelper.FireForget((Func<Task>)null));
    }

    [Theory]
    [InlineData(0, DlpAction.NotSet)]
    [InlineData(1, DlpAction.Allow)]
    [InlineData(2, DlpAction.Log)]
    [InlineData(3, DlpAction.Notify)]
    [InlineData(4, DlpAction.Crypt)]
    [InlineData(5, DlpAction.Deny)]
    [InlineData(6, DlpAction.ReadOnly)]
    [InlineData(7, DlpAction.DenyOrOverride)]
    public void DlpActionConverter_MapsDbValuesBothWays(int dbValue, DlpAction action)
    {
        // The database values 0 to 7 map one-to-one onto the actions, in both directions.
        Assert.Equal(action, DlpActionConverter.FromDbValue(dbValue));
        Assert.Equal(dbValue, DlpActionConverter.ToDbValue(action));
    }

    [Fact]
    public void DlpActionConverter_UnknownValues()
    {
        // A database value with no action gives NotSet, and an undefined action gives -1.
        Assert.Equal(DlpAction.NotSet, DlpActionConverter.FromDbValue(8));
        Assert.Equal(-1, DlpActionConverter.ToDbValue((DlpAction)99));
    }
}
