/*
 * Runs a recurring job inside a hosted background service. After an optional start delay, each
 * iteration calls the abstract ExecuteAsync in a fresh dependency-injection scope and logs any
 * failure. It then sleeps for ComputeNextInterval and repeats until the host stops.
 */
using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Quarevio.Core.Logging;

namespace Quarevio.Core.Timer;

public abstract class TimerService : BackgroundService
{
    private readonly IServiceProvider _services;
    private readonly ILogger<TimerService> _logger;
    private readonly TimeSpan _startDelay;
    private readonly TimeSpan _rate;
    private readonly ISleepProvider _sleepProvider;

    protected TimerService(TimeSpan rate, ISleepProvider sleepProvider, IServiceProvider services, ILogger<TimerService> logger, TimeSpan startDelay = default)
    {
        _services = services;
        _logger = logger;
        _startDelay = startDelay;
        _rate = rate;
        _sleepProvider = sleepProvider;
    }

    protected sealed override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // Started before the start delay, so the elapsed time passed to ComputeNextInterval
        // includes that delay.
        Stopwatch stopwatch = Stopwatch.StartNew();
        int executionCount = 0;
        await _sleepProvider.DelayAsync(_startDelay, stoppingToken);
        if (stoppingToken.IsCancellationRequested)
        {
            return;
        }
        do 
        {
            // A new scope per run gives each iteration its own scoped services, and the scope is
            // disposed before the sleep.
            using (IServiceScope scope = _services.CreateScope())
            {
                try
                {
                    await ExecuteAsync(scope.ServiceProvider, executionCount, stoppingToken);
                }
                catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
                {
                    // Only a stop ends the loop; any other cancellation is a failed run.
                    break;
                }
                catch (Exception e)
                {
                    _logger.LogErrorWithSanitizedExceptionMessage(e, "Unhandled exception when executing timer service iteration!");
                }
                finally
                {
                    // Failed runs are counted too, so the first call sees 0 and
                    // ComputeNextInterval gets the number of runs done.
                    executionCount++;
                }
            }
            TimeSpan elapsed = stopwatch.Elapsed;
            TimeSpan nextInterval = ComputeNextInterval(executionCount, elapsed);
            // With the default interval the pause starts after a run ends: a 5-minute rate and a
            // 1-minute run put run starts 6 minutes apart.
            await _sleepProvider.DelayAsync(nextInterval, stoppingToken);
            if (stoppingToken.IsCancellationRequested)
            {
                break;
            }
        } while (!stoppingToken.IsCancellationRequested);
    }

    protected abstract Task ExecuteAsync(IServiceProvider provider, int executionCount, CancellationToken cancellationToken);

    /// <summary>
    /// Override to vary the pause, for example by run count or by time since start; the default is
    /// the fixed rate.
    /// </summary>
    protected virtual TimeSpan ComputeNextInterval(int executionCount, TimeSpan elapsed)
    {
        return _rate;
    }
}
