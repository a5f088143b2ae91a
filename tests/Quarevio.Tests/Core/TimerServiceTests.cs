/*
 * Runs a TimerService subclass through the hosting start and stop calls. Build wires logging into
 * an in-memory list, a shared Probe, a scoped service and optionally a recording sleep provider,
 * then resolves the single hosted service. ProbeTimer records each run's count and scoped instance
 * and completes Done at the third run, while Fail decides per count whether to throw. Each test
 * starts the service, waits for Done, stops it, and only then inspects the probe and log.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Quarevio.Core;
using Quarevio.Core.Timer;

namespace Quarevio.Tests.Core;

public class TimerServiceTests
{
    /// <summary>
    /// Shared by the timer and the test. The timer thread writes the lists under lock (probe), and
    /// RunContinuationsAsynchronously keeps the waiting test from resuming inline on that thread
    /// while the lock is held.
    /// </summary>
    public sealed class Probe
    {
        public List<int> Counts { get; } = new();
        public List<object> Scopes { get; } = new();
        public List<TimeSpan> Delays { get; } = new();
        public TaskCompletionSource Done { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public Func<int, Exception> Fail { get; set; } = _ => null;
    }

    public sealed class ScopedThing { }

    /// <summary>
    /// The delays recorded by the second test show that the first TimeSpan is the rate between runs
    /// and the last is the delay before the first run.
    /// </summary>
    public sealed class ProbeTimer(Probe probe, ISleepProvider sleep, IServiceProvider services, ILogger<TimerService> logger)
        : TimerService(TimeSpan.FromMilliseconds(5), sleep, services, logger, TimeSpan.FromMilliseconds(1))
    {
        protected override Task ExecuteAsync(IServiceProvider provider, int executionCount, CancellationToken cancellationToken)
        {
            lock (probe)
            {
                probe.Counts.Add(executionCount);
                probe.Scopes.Add(provider.GetRequiredService<ScopedThing>());
                // Done is completed at the third run, and TrySetResult keeps later runs from
                // throwing on an already completed source.
                if (probe.Counts.Count == 3)
                {
                    probe.Done.TrySetResult();
                }
            }
            var failure = probe.Fail(executionCount);
            return failure == null ? Task.CompletedTask : throw failure;
        }
    }

    private sealed class RecordingSleep(Probe probe) : ISleepProvider
    {
        public Task DelayAsync(TimeSpan delay, CancellationToken cancellationToken = default)
        {
            lock (probe) { probe.Delays.Add(delay); }
            // Records the delay asked for but waits only 1 ms, still honouring cancellation so
            // stopping is not held up.
            return Task.Delay(1, cancellationToken);
        }
    }

    private sealed class ListLogger(List<string> lines) : ILoggerProvider, ILogger
    {
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            lock (lines) { lines.Add($"{logLevel}|{formatter(state, exception)}"); }
        }
        public void Dispose() { }
    }

    private static (IHostedService service, Probe probe, List<string> log) Build(bool fakeSleep, Func<int, Exception> fail)
    {
        var probe = new Probe { Fail = fail };
        var log = new List<string>();
        var services = new ServiceCollection();
        services.AddLogging(b => b.AddProvider(new ListLogger(log)));
        services.AddSingleton(probe);
        services.AddScoped<ScopedThing>();
        if (fakeSleep)
        {
            services.AddSingleton<ISleepProvider>(new RecordingSleep(probe));
        }
        services.AddCoreServices();
        services.AddTimerService<ProbeTimer>();
        // Single fails unless exactly one hosted service is registered.
        var service = services.BuildServiceProvider().GetServices<IHostedService>().Single();
        return (service, probe, log);
    }

    [Fact]
    public async Task Ticks_the_subclass_in_a_fresh_scope_each_run_and_keeps_going_after_a_failure()
    {
        var (service, probe, log) = Build(false, count => count == 0 ? new InvalidOperationException("bad\r\nforged line") : null);

        await service.StartAsync(CancellationToken.None);
        await probe.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));
        await service.StopAsync(CancellationToken.None);

        Assert.Equal(new[] { 0, 1, 2 }, probe.Counts.Take(3));
        Assert.Equal(3, probe.Scopes.Take(3).Distinct().Count());
        // The first run's failure produces one Error entry, and the \r and \n in the message each
        // become a space, so it stays on one log line.
        var error = Assert.Single(log, l => l.StartsWith("Error|"));
        Assert.Contains("Unhandled exception when executing timer service iteration!", error);
        Assert.Contains("bad  forged line", error);
        Assert.DoesNotContain("\n", error);
    }

    [Fact]
    public async Task Waits_the_start_delay_then_the_rate_and_goes_on_after_a_cancellation_not_raised_by_the_stop()
    {
        // A TaskCanceledException raised by the work itself, not by stopping, is logged as an
        // error and the loop keeps running.
        var (service, probe, log) = Build(true, count => count == 0 ? new TaskCanceledException("request timed out") : null);

        await service.StartAsync(CancellationToken.None);
        await probe.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));
        await service.StopAsync(CancellationToken.None);

        Assert.Equal(new[] { 0, 1, 2 }, probe.Counts.Take(3));
        // One 1 ms start delay comes first, then 5 ms before each further run.
        Assert.Equal(new[] { TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(5), TimeSpan.FromMilliseconds(5) }, probe.Delays.Take(3));
        Assert.Contains(log, l => l.StartsWith("Error|") && l.Contains("request timed out"));
    }
}
