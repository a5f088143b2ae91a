/*
 * Writes log and trace records through STDebugLogger into the native library, then checks the
 * fields that survive the round trip. Records are read back with STDebugReader or copied to a file
 * with STDebugController. The wrapper's static IsSupported field is reached by reflection:
 * NativeLogger sets it to true before creating a logger, and Dispose restores the value captured
 * at type initialization and deletes the reader. Records are picked out by a fresh GUID marker, so
 * other records in the same store do not disturb the counts.
 */
using System.Reflection;
using Quarevio.STEventConnectorManaged;
using Quarevio.Utility.Interop;
using AutomationEvent = Quarevio.Definitions.Logging.AutomationEvent;
using DebugModule = Quarevio.Definitions.Logging.DebugModule;
using LogLevel = Quarevio.Definitions.Logging.LogLevel;

namespace Quarevio.Tests.STEventConnector;

// The wrapper's IsSupported switch is process-wide: these tests run alone.
[CollectionDefinition(nameof(STEventConnectorCollection), DisableParallelization = true)]
public class STEventConnectorCollection
{
}

// J9: 026's logger, reader and controller over the stand-in native library (stubs/STEventConnector).
// On Linux the wrapper marks the logger unsupported; the logger tests switch it on to reach the stand-in.
[Collection(nameof(STEventConnectorCollection))]
public class STDebugTests : IDisposable
{
    /// <summary>
    /// The field is static, so GetValue and SetValue take null as the instance.
    /// </summary>
    private static readonly FieldInfo Supported = typeof(STDebugLogger).Assembly
        .GetType("Quarevio.STEventConnectorManaged.STEventConnector_managed_wrapper")
        .GetField("IsSupported");

    /// <summary>
    /// Captured before any test changes it, so Dispose can restore it and the unsupported-platform
    /// test can check the starting value.
    /// </summary>
    private static readonly bool PlatformSupported = (bool)Supported.GetValue(null);

    private readonly STDebugReader _reader = new();

    public void Dispose()
    {
        Supported.SetValue(null, PlatformSupported);
        // xUnit creates a new instance for each test, so this runs after every test.
        _reader.Delete();
    }

    private static STDebugLogger NativeLogger(DebugModule module)
    {
        // Set before construction, so the new logger writes through the native library.
        Supported.SetValue(null, true);
        return new STDebugLogger(module);
    }

    /// <summary>
    /// Keeps only the records whose text contains the marker; the timeout is passed through to the
    /// reader.
    /// </summary>
    private List<STDebugReader.DEBUG_LOG> Logs(string marker, uint timeout = 1000) =>
        _reader.ReadDebugLogs(timeout).Where(l => l.GetLog().Contains(marker)).ToList();

    /// <summary>
    /// SYSTEMTIME fields map one to one onto DateTime, and Kind is Utc to match the comparison with
    /// DateTime.UtcNow.
    /// </summary>
    private static DateTime ToDateTime(SYSTEMTIME t) =>
        new(t.wYear, t.wMonth, t.wDay, t.wHour, t.wMinute, t.wSecond, t.wMilliseconds, DateTimeKind.Utc);

    [Fact]
    public void Log_RecordsAreReadBackWithTheirFields()
    {
        var logger = NativeLogger(DebugModule.CONS);
        var marker = Guid.NewGuid().ToString();
        // One second of slack on each side covers clock granularity around the write.
        var before = DateTime.UtcNow.AddSeconds(-1);

        logger.Information("Zürich ✓ " + marker);
        logger.Log(LogLevel.Warning, DebugModule.O365, "timed " + marker, null, 42, "/src/File.cs", "Member", 7);

        var logs = Logs(marker);
        Assert.Equal(2, logs.Count);
        var info = logs[0];
        Assert.Equal("Zürich ✓ " + marker, info.GetLog());
        Assert.Equal(LogLevel.Info, info.eLevel);
        Assert.Equal("Info", info.GetLevelReadable());
        Assert.Equal(DebugModule.CONS, info.eModule);
        // Information fills file, function and line from the call site, so they name this file and
        // this test method.
        Assert.EndsWith("STDebugTests.cs", info.pszFileName);
        Assert.Equal(nameof(Log_RecordsAreReadBackWithTheirFields), info.pszFunction);
        Assert.True(info.dwLine > 0);
        Assert.Equal((uint)Environment.ProcessId, info.dwProcessID);
        Assert.False(string.IsNullOrEmpty(info.pszProcessName));
        Assert.InRange(ToDateTime(info.sDateTime), before, DateTime.UtcNow.AddSeconds(1));

        var timed = logs[1];
        // Each new record gets a larger log id than the one before it.
        Assert.True(timed.dwLogID > info.dwLogID);
        Assert.Equal(LogLevel.Warning, timed.eLevel);
        Assert.Equal("O365", timed.GetModuleReadable());
        Assert.Equal(("/src/File.cs", "Member", 7u, 42u), (timed.pszFileName, timed.pszFunction, timed.dwLine, timed.dwDuration));

        // A reader returns each record once.
        Assert.Empty(Logs(marker, 0));
    }

    [Fact]
    public void Log_FallsBackToOwnModuleAndAppendsTheException()
    {
        var logger = NativeLogger(DebugModule.EndpointConnector);
        var marker = Guid.NewGuid().ToString();
        var error = new InvalidOperationException("broken " + marker);

        // NotSet falls back to the logger's own module, and the exception text is appended to the
        // message.
        logger.Log(LogLevel.Error, DebugModule.NotSet, "failed", error, -1, "f.cs", "m", 1);
        logger.Error(error);

        var logs = Logs(marker);
        Assert.Equal(2, logs.Count);
        Assert.All(logs, l => Assert.Equal(DebugModule.EndpointConnector, l.eModule));
        var nl = Environment.NewLine;
        // The layout is the message, a blank line, 'Exception:' and then the exception text. With
        // no message, as in Error(error), the record starts at 'Exception:'.
        Assert.StartsWith("failed" + nl + nl + "Exception:" + nl + "System.InvalidOperationException", logs[0].GetLog());
        Assert.StartsWith("Exception:" + nl + "System.InvalidOperationException", logs[1].GetLog());
    }

    [Fact]
    public void Trace_RecordsAreReadBackWithTheirFields()
    {
        var logger = NativeLogger(DebugModule.CONS);
        var xml = $"<trace id=\"{Guid.NewGuid()}\">ä</trace>";

        // The static Trace passes both numeric parameters; the instance overload leaves them at
        // zero.
        STDebugLogger.Trace(AutomationEvent.AlertSent, 5, 9, xml);
        logger.Trace(AutomationEvent.OcrState, xml);

        // Traces are matched on the exact XML, which holds a fresh GUID and a non-ASCII character
        // that must come back unchanged.
        var traces = _reader.ReadDebugTraces(1000).Where(t => t.pszXml == xml).ToList();
        Assert.Equal(2, traces.Count);
        Assert.Equal((AutomationEvent.AlertSent, 5u, 9u), (traces[0].eType, traces[0].lParam, traces[0].wParam));
        Assert.Equal("OcrState", traces[1].GetTypeReadable());
        Assert.Equal((0u, 0u), (traces[1].lParam, traces[1].wParam));
        Assert.Equal((uint)Environment.ProcessId, traces[1].dwProcessID);
        Assert.Equal(DateTime.UtcNow.Year, traces[1].sDateTime.wYear);
    }

    [Fact]
    public void CopyDatabase_WritesTheRecordsFromTheGivenTimeOn()
    {
        var logger = NativeLogger(DebugModule.CONS);
        var older = "older " + Guid.NewGuid();
        var newer = "newer " + Guid.NewGuid();
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        var controller = new STDebugController();
        try
        {
            logger.Information(older);
            // The sleeps place the cut-off strictly between the two records, so the older record
            // falls before it.
            Thread.Sleep(20);
            // The cut-off is a UTC Windows file time (100-nanosecond ticks since 1601), passed to
            // CopyDatabase as ulong.
            var from = DateTime.UtcNow.ToFileTimeUtc();
            Thread.Sleep(20);
            logger.Information(newer);
            STDebugLogger.Trace(AutomationEvent.LogsSavedToDB, 1, 2, "<x>" + newer + "</x>");

            // A return of 0 means the copy succeeded; the file is then searched as text for the
            // markers.
            Assert.Equal(0, controller.CopyDatabase(file, (ulong)from));

            var copy = File.ReadAllText(file);
            Assert.DoesNotContain(older, copy);
            Assert.Contains(newer, copy);
            Assert.Contains("<x>" + newer + "</x>", copy);
        }
        finally
        {
            // Runs even when an assertion fails, so the controller is deleted and the temporary
            // file removed.
            controller.Delete();
            File.Delete(file);
        }
    }

    [Fact]
    public void Logger_IsSilentWhereThePlatformIsUnsupported()
    {
        // This test expects the wrapper to start unsupported, and it creates its logger without
        // NativeLogger.
        Assert.False(PlatformSupported);
        var logger = new STDebugLogger(DebugModule.CONS);
        var marker = Guid.NewGuid().ToString();

        logger.Information(marker);
        STDebugLogger.Trace(AutomationEvent.AlertSent, 0, 0, marker);

        // Even Critical is reported as disabled, and neither the message nor the trace reaches the
        // reader.
        Assert.False(logger.CheckLevel(LogLevel.Critical));
        Assert.Empty(Logs(marker, 0));
        Assert.DoesNotContain(_reader.ReadDebugTraces(0), t => t.pszXml == marker);
    }
}
