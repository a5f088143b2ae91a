/*
 * Drives DefaultSettingsRetryRunner, DefaultSettingsRetryPolicy and their no-retry counterparts
 * with callbacks that return SettingsResponseModel values. Each value either carries settings or
 * names a missing cache key with a server wait hint. The tests check attempt numbering, the waits
 * between attempts, and how the deadline and caller cancellation end the loop. Runner callbacks
 * get a SettingsAttempt (attempt id, last-attempt flag, total wait so far) and a token, while
 * policy callbacks get only a token. ShortRunner cuts the deadline to 300 ms so the deadline cases
 * finish quickly.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using Quarevio.Customer.Endpoint.Connector.Core.Services;
using Quarevio.Customer.Endpoint.Core.Models.Settings;

namespace Quarevio.Tests.Connector;

/// <summary>J5: settings retry runners and policies.</summary>
public class SettingsRetryTests
{
    private sealed class ShortRunner : DefaultSettingsRetryRunner<BaseSettingsModel>
    {
        public ShortRunner() : base(NullLogger<DefaultSettingsRetryRunner<BaseSettingsModel>>.Instance) { }
        /// <summary>
        /// Every test using ShortRunner relies on this deadline being short enough to reach the
        /// last attempt within the test.
        /// </summary>
        protected override TimeSpan Timeout => TimeSpan.FromMilliseconds(300);
    }

    /// <summary>
    /// An answer with settings ends retrying for both the runner and the policy.
    /// </summary>
    private static SettingsResponseModel<BaseSettingsModel> Ready() => new(new BaseSettingsModel { EndpointSettings = new EndpointSettingsModel() });

    // A server hint below 100 ms is raised to 100 ms (before the 0.8-1.2 jitter).
    private static SettingsResponseModel<BaseSettingsModel> Missing() => new("zones", 10);

    [Fact]
    public async Task Runner_retries_missing_settings_until_they_come()
    {
        var attempts = new List<SettingsAttempt>();
        var runner = new DefaultSettingsRetryRunner<BaseSettingsModel>(NullLogger<DefaultSettingsRetryRunner<BaseSettingsModel>>.Instance);

        var result = await runner.ExecuteAsync((attempt, _) =>
        {
            attempts.Add(attempt);
            // The first two calls miss and the third succeeds, giving exactly three attempts.
            return Task.FromResult(attempts.Count < 3 ? Missing() : Ready());
        }, CancellationToken.None);

        Assert.NotNull(result.Settings);
        Assert.Equal([1, 2, 3], attempts.Select(x => x.AttemptId));
        Assert.All(attempts, x => Assert.False(x.IsLastAttempt));
        Assert.Equal(0, attempts[0].TotalWaitMilliseconds);
        // Each wait is the raised hint times jitter, so attempt 2 has waited 80–120 ms in total
        // and attempt 3 160–240 ms; the wait does not grow while the server gives a hint.
        Assert.InRange(attempts[1].TotalWaitMilliseconds, 80, 120);
        Assert.InRange(attempts[2].TotalWaitMilliseconds, 160, 240);
    }

    [Fact]
    public async Task Runner_makes_one_last_attempt_at_the_deadline_and_returns_it()
    {
        var attempts = new List<SettingsAttempt>();

        var result = await new ShortRunner().ExecuteAsync((attempt, _) =>
        {
            attempts.Add(attempt);
            return Task.FromResult(Missing());
        }, CancellationToken.None);

        Assert.Null(result.Settings);
        Assert.Equal("zones", result.MissingCacheKey);
        // At the deadline the runner makes one more call flagged IsLastAttempt and returns that
        // answer, even though the settings are still missing.
        Assert.True(attempts[^1].IsLastAttempt);
        Assert.All(attempts.SkipLast(1), x => Assert.False(x.IsLastAttempt));
        Assert.InRange(attempts[^1].TotalWaitMilliseconds, 1, 300); // never sleeps past the deadline
    }

    [Fact]
    public async Task Attempt_running_past_the_deadline_is_cut_off_for_the_last_one()
    {
        var attempts = new List<SettingsAttempt>();

        var result = await new ShortRunner().ExecuteAsync(async (attempt, cancellationToken) =>
        {
            attempts.Add(attempt);
            if (!attempt.IsLastAttempt)
            {
                // Non-last attempts hang until the runner cancels their token at the deadline; the
                // runner then makes the last attempt instead of failing, and that attempt returns
                // settings.
                await Task.Delay(Timeout.Infinite, cancellationToken);
            }
            return Ready();
        }, CancellationToken.None);

        Assert.NotNull(result.Settings);
        Assert.Equal([false, true], attempts.Select(x => x.IsLastAttempt));
    }

    [Fact]
    public async Task Caller_cancellation_stops_the_runner()
    {
        // The caller's token fires at 150 ms, before ShortRunner's 300 ms deadline, so the loop
        // ends with OperationCanceledException rather than with a last attempt.
        using var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(150));

        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => new ShortRunner().ExecuteAsync((_, token) =>
        {
            token.ThrowIfCancellationRequested();
            return Task.FromResult(Missing());
        }, cts.Token));
    }

    [Fact]
    public async Task Policy_retries_missing_settings_after_the_server_hint()
    {
        int calls = 0;
        var stopwatch = Stopwatch.StartNew();

        var result = await new DefaultSettingsRetryPolicy<BaseSettingsModel>(NullLogger<DefaultSettingsRetryPolicy<BaseSettingsModel>>.Instance).Build()
            .ExecuteAsync(_ => Task.FromResult(++calls < 3 ? Missing() : Ready()), CancellationToken.None);

        Assert.NotNull(result.Settings);
        Assert.Equal(3, calls);
        // Two waits at the 100 ms floor with 0.8 jitter come to at least 160 ms, and the 150 ms
        // lower bound leaves a small margin.
        Assert.InRange(stopwatch.ElapsedMilliseconds, 150, 5000);
    }

    [Fact]
    public async Task Runner_and_policy_grow_the_backoff_while_a_null_key_stays_missing()
    {
        var runnerAttempts = new List<SettingsAttempt>();
        var policyCalls = new List<long>();
        var stopwatch = Stopwatch.StartNew();

        // The runner and the policy run side by side so their multi-second backoffs overlap, and
        // the test takes about six seconds instead of twelve.
        await Task.WhenAll(
            new DefaultSettingsRetryRunner<BaseSettingsModel>(NullLogger<DefaultSettingsRetryRunner<BaseSettingsModel>>.Instance).ExecuteAsync((attempt, _) =>
            {
                runnerAttempts.Add(attempt);
                // A null key with no hint makes the runner fall back to its own doubling backoff
                // instead of the hint floor.
                return Task.FromResult(runnerAttempts.Count < 3 ? new SettingsResponseModel<BaseSettingsModel>(null, null) : Ready());
            }, CancellationToken.None),
            new DefaultSettingsRetryPolicy<BaseSettingsModel>(NullLogger<DefaultSettingsRetryPolicy<BaseSettingsModel>>.Instance).Build().ExecuteAsync(_ =>
            {
                policyCalls.Add(stopwatch.ElapsedMilliseconds);
                return Task.FromResult(policyCalls.Count < 3 ? new SettingsResponseModel<BaseSettingsModel>(null, null) : Ready());
            }, CancellationToken.None));

        // 2 s then 4 s, each with 0.8-1.2 jitter.
        Assert.InRange(runnerAttempts[1].TotalWaitMilliseconds, 1600, 2400);
        Assert.InRange(runnerAttempts[2].TotalWaitMilliseconds - runnerAttempts[1].TotalWaitMilliseconds, 3200, 4800);
        // Policy gaps are measured with a stopwatch around the callback, so the upper bounds allow
        // for scheduling delay on top of the jitter.
        Assert.InRange(policyCalls[1] - policyCalls[0], 1600, 2600);
        Assert.InRange(policyCalls[2] - policyCalls[1], 3200, 5000);
    }

    [Fact]
    public async Task No_retry_runner_and_policy_give_the_first_answer()
    {
        var attempts = new List<SettingsAttempt>();
        int calls = 0;

        var fromRunner = await new NoRetrySettingsRetryRunner<BaseSettingsModel>().ExecuteAsync((attempt, _) =>
        {
            attempts.Add(attempt);
            return Task.FromResult(Missing());
        }, CancellationToken.None);
        var fromPolicy = await new NoRetryClientSettingsRetryPolicy<BaseSettingsModel>().Build()
            .ExecuteAsync(_ => { calls++; return Task.FromResult(Missing()); }, CancellationToken.None);

        Assert.Null(fromRunner.Settings);
        // The no-retry runner calls once with attempt id 1, does not mark that call as the last
        // attempt, and returns the miss as it came.
        Assert.Equal(1, Assert.Single(attempts).AttemptId);
        Assert.False(attempts[0].IsLastAttempt);
        Assert.Null(fromPolicy.Settings);
        Assert.Equal(1, calls);
    }
}
