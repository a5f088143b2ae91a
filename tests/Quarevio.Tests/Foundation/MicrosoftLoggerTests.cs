/*
 * Tests the bridge that carries Microsoft.Extensions.Logging calls into the process-wide
 * Logger.Instance. Each test installs a RecordingLogger as that instance and logs through
 * MicrosoftLogger, directly or through the AddQuarevio registration. The captured call shows how
 * the level is mapped and how the category, event and duration are placed. The theories cover
 * level mapping, taking a duration from key-value state, and skipping the formatter when a level
 * is disabled.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Quarevio.Logging;
using Quarevio.Logging.MicrosoftLogging;
using QLevel = Quarevio.Definitions.Logging.LogLevel;
using MsLevel = Microsoft.Extensions.Logging.LogLevel;

namespace Quarevio.Tests.Foundation;

// Logger.Instance is process-wide: these tests run alone.
[CollectionDefinition(nameof(LoggerInstanceCollection), DisableParallelization = true)]
public class LoggerInstanceCollection
{
}

[Collection(nameof(LoggerInstanceCollection))]
public class MicrosoftLoggerTests
{
    /// <summary>
    /// Captures every Log call as a tuple. CheckLevel returns the constructor flag whatever the
    /// level, so the tests can disable logging apart from the minimum level passed to the base
    /// class.
    /// </summary>
    private sealed class RecordingLogger : LoggerBase
    {
        public RecordingLogger(QLevel minLevel = QLevel.Verbose, bool accept = true) : base(minLevel) => _accept = accept;

        private readonly bool _accept;

        public List<(QLevel Level, string Text, Exception Exception, long Duration, string File, string Member, int Line)> Calls { get; } = new();

        public override bool CheckLevel(QLevel level) => _accept;

        public override void Log(QLevel level, string text, Exception exception, long duration, string file, string member, int line)
            => Calls.Add((level, text, exception, duration, file, member, line));

        public override void Log(QLevel level, Quarevio.Definitions.Logging.DebugModule module, string text, Exception exception, long duration, string file, string member, int line)
            => Calls.Add((level, text, exception, duration, file, member, line));

        public override void Trace(Quarevio.Definitions.Logging.AutomationEvent trace, string traceXml)
        {
        }
    }

    /// <summary>
    /// Replaces the process-wide logger, which is why this class runs in the non-parallel
    /// collection.
    /// </summary>
    private static RecordingLogger Install(QLevel minLevel = QLevel.Verbose, bool accept = true)
    {
        var recorder = new RecordingLogger(minLevel, accept);
        Logger.Instance = recorder;
        return recorder;
    }

    /// <summary>
    /// Builds key-value state in the form a structured log call passes as TState.
    /// </summary>
    private static List<KeyValuePair<string, object>> State(params (string Key, object Value)[] values)
        => values.Select(x => new KeyValuePair<string, object>(x.Key, x.Value)).ToList();

    [Fact]
    public void AddQuarevio_BridgesILoggerToLoggerInstance()
    {
        var recorder = Install();
        // AddQuarevio is registered twice, yet one log call must still produce exactly one
        // recorded call.
        using var provider = new ServiceCollection()
            .AddLogging(b => b.AddQuarevio().AddQuarevio())
            .BuildServiceProvider();

        var logger = provider.GetRequiredService<ILogger<MicrosoftLoggerTests>>();
        var error = new InvalidOperationException("boom");
        logger.LogWarning(new EventId(7, "Copy"), error, "Copied {Count} files in {Duration}", 3, TimeSpan.FromMilliseconds(12.9));

        var call = Assert.Single(recorder.Calls);
        Assert.Equal(QLevel.Warning, call.Level);
        // The message is formatted with its arguments. The 12.9 ms duration is cut to whole
        // milliseconds, giving 12. The category becomes File, the event name becomes Member, and
        // the event id becomes Line.
        Assert.Equal("Copied 3 files in " + TimeSpan.FromMilliseconds(12.9), call.Text);
        Assert.Same(error, call.Exception);
        Assert.Equal(12, call.Duration);
        Assert.Equal(typeof(MicrosoftLoggerTests).FullName, call.File);
        Assert.Equal("Copy", call.Member);
        Assert.Equal(7, call.Line);
    }

    [Theory]
    [InlineData(MsLevel.Trace, QLevel.Verbose)]
    [InlineData(MsLevel.Debug, QLevel.Debug)]
    [InlineData(MsLevel.Information, QLevel.Info)]
    [InlineData(MsLevel.Warning, QLevel.Warning)]
    [InlineData(MsLevel.Error, QLevel.Error)]
    [InlineData(MsLevel.Critical, QLevel.Critical)]
    public void Log_MapsLevels(MsLevel level, QLevel expected)
    {
        var recorder = Install();

        // A null category and a default EventId both show up as "<unknown>", and state with no
        // duration gives -1.
        new MicrosoftLogger(null).Log(level, default, "text", null, (s, _) => s);

        var call = Assert.Single(recorder.Calls);
        Assert.Equal(expected, call.Level);
        Assert.Equal("<unknown>", call.File);
        Assert.Equal("<unknown>", call.Member);
        Assert.Equal(-1, call.Duration);
    }

    [Fact]
    public void Log_UndefinedLevelThrows()
    {
        Install();

        // A level outside the defined values makes IsEnabled throw rather than return false.
        Assert.Throws<ArgumentOutOfRangeException>(() => new MicrosoftLogger("c").IsEnabled((MsLevel)42));
    }

    /// <summary>
    /// The duration key matches in any case. 19,000 ticks is 1.9 ms, which becomes 1. A long and an
    /// int are taken as milliseconds. A double, another key name, or state that is not a key-value
    /// list all give -1.
    /// </summary>
    public static TheoryData<object, long> Durations => new()
    {
        { State(("Duration", TimeSpan.FromTicks(19_000))), 1 },
        { State(("DURATION", 5L)), 5 },
        { State(("duration", 6)), 6 },
        { State(("duration", 2.5)), -1 },
        { State(("elapsed", 8)), -1 },
        { "duration", -1 },
    };

    [Theory]
    [MemberData(nameof(Durations))]
    public void Log_TakesDurationFromKeyValueState(object state, long expected)
    {
        var recorder = Install();

        new MicrosoftLogger("c").Log(MsLevel.Information, default, state, null, (s, _) => "m");

        Assert.Equal(expected, Assert.Single(recorder.Calls).Duration);
    }

    [Fact]
    public void Log_TwoDurationEntriesFailTheCall()
    {
        Install();
        // Two keys that differ only in case both count as a duration, and the Log call throws.
        var state = State(("duration", 1), ("Duration", 2));

        Assert.Throws<InvalidOperationException>(() => new MicrosoftLogger("c").Log(MsLevel.Information, default, state, null, (s, _) => "m"));
    }

    /// <summary>
    /// A call is logged only if the level reaches the minimum and CheckLevel also accepts it. Row
    /// one fails the minimum, and row three is refused by CheckLevel even at Critical.
    /// </summary>
    [Theory]
    [InlineData(QLevel.Warning, true, MsLevel.Information, false)]
    [InlineData(QLevel.Warning, true, MsLevel.Warning, true)]
    [InlineData(QLevel.Verbose, false, MsLevel.Critical, false)]
    public void Log_DisabledLevelSkipsFormatter(QLevel minLevel, bool accept, MsLevel level, bool enabled)
    {
        var recorder = Install(minLevel, accept);
        var logger = new MicrosoftLogger("c");
        var formatted = 0;

        // The formatter runs only for an enabled level, so a disabled call does no formatting
        // work.
        logger.Log(level, default, "s", null, (s, _) => { formatted++; return s; });

        Assert.Equal(enabled, logger.IsEnabled(level));
        Assert.Equal(enabled ? 1 : 0, formatted);
        Assert.Equal(enabled ? 1 : 0, recorder.Calls.Count);
        if (enabled)
        {
            // A null formatter is rejected only once the level is enabled; when it is disabled,
            // Log returns before looking at it.
            Assert.Throws<ArgumentNullException>(() => logger.Log<string>(level, default, "s", null, null));
        }
        else
        {
            logger.Log<string>(level, default, "s", null, null);
        }
    }
}
