using System.Diagnostics;
using Microsoft.Extensions.Logging;
using Quarevio.Customer.Endpoint.Core.Models.Settings;

namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

/// <summary>
/// Retries a settings fetch while the response lacks settings, backing off per missing cache key
/// until Timeout, then makes one final attempt.
/// </summary>
public class DefaultSettingsRetryRunner<T> : ISettingsRetryRunner<T> where T : BaseSettingsModel
{
    private const int MaxBackoffDelaySeconds = 32;

    private readonly ILogger<DefaultSettingsRetryRunner<T>> _logger;

    public DefaultSettingsRetryRunner(ILogger<DefaultSettingsRetryRunner<T>> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Limit on the time spent retrying before the final attempt is started.
    /// </summary>
    protected virtual TimeSpan Timeout => TimeSpan.FromSeconds(210);

    /// <summary>
    /// Timeout used for the last attempt once <see cref="Timeout"/> has been reached.
    /// </summary>
    protected virtual TimeSpan FinalAttemptTimeout => TimeSpan.FromSeconds(30);

    public async Task<SettingsResponseModel<T>> ExecuteAsync(
        Func<SettingsAttempt, CancellationToken, Task<SettingsResponseModel<T>>> action,
        CancellationToken cancellationToken)
    {
        var timeout = Timeout;
        var stopwatch = Stopwatch.StartNew();

        var attemptId = 0;
        long totalWaitMilliseconds = 0;
        // Starting from an empty key means the first missing key always counts as a new key.
        var previousMissingCacheKey = string.Empty;
        var attemptForCurrentKey = 0;

        // Cancels attempts that run past the deadline; the final attempt uses its own token.
        using var deadlineCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // The deadline token also cuts off an attempt already in flight, so no attempt outlives
        // Timeout.
        deadlineCts.CancelAfter(timeout);

        while (true)
        {
            ++attemptId;

            // The deadline has been reached: make one last attempt and return whatever settings
            // it yields - possibly without values for categories not received from the server yet.
            if (stopwatch.Elapsed >= timeout || deadlineCts.IsCancellationRequested)
            {
                // The final attempt is linked only to the caller's token, because the deadline
                // token has already fired.
                using var finalAttemptCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                finalAttemptCts.CancelAfter(FinalAttemptTimeout);

                var finalResponse = await action(new SettingsAttempt(attemptId, true, totalWaitMilliseconds),
                    finalAttemptCts.Token);

                if (finalResponse.Settings is null)
                {
                    _logger.LogWarning(
                        "Settings retrieval gave up after the deadline, attempts={attempts}, totalWaitMs={totalWaitMs}, missingCacheKey={missingCacheKey}",
                        attemptId, totalWaitMilliseconds, finalResponse.MissingCacheKey);
                }

                return finalResponse;
            }

            SettingsResponseModel<T> response;
            try
            {
                response = await action(new SettingsAttempt(attemptId, false, totalWaitMilliseconds),
                    deadlineCts.Token);
            }
            // The attempt was interrupted by the deadline (not by the caller) - continue with the final attempt.
            catch (OperationCanceledException) when (deadlineCts.IsCancellationRequested
                                                     && !cancellationToken.IsCancellationRequested)
            {
                continue;
            }

            if (response.Settings is not null)
            {
                return response;
            }

            // The attempt counter restarts when the missing key changes, so the backoff grows only
            // while the same key stays missing.
            if (previousMissingCacheKey != (response.MissingCacheKey ?? string.Empty))
            {
                attemptForCurrentKey = 1;
            }
            else
            {
                ++attemptForCurrentKey;
            }

            // A null key is stored as empty so it compares equal on the next round.
            previousMissingCacheKey = response.MissingCacheKey ?? string.Empty;

            var backoffDelay = ComputeDelay(response.RetryAfterInMilliseconds, attemptForCurrentKey);

            // Never sleep past the deadline - the final attempt gets started instead.
            var remaining = timeout - stopwatch.Elapsed;
            if (backoffDelay > remaining)
            {
                backoffDelay = remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
            }

            totalWaitMilliseconds += (long)backoffDelay.TotalMilliseconds;

            _logger.LogDebug("Some settings are not present, attempt={attempt}, missingCacheKey={missingCacheKey}, delayMs={delayMs}",
                attemptId, response.MissingCacheKey, backoffDelay.TotalMilliseconds);

            if (backoffDelay > TimeSpan.Zero)
            {
                // Only the caller's token cancels the sleep; the delay is already capped so it
                // never passes the deadline.
                await Task.Delay(backoffDelay, cancellationToken);
            }
        }
    }

    /// <summary>
    /// The server hint is clamped to 100 ms–120 s; otherwise the delay is 2^n seconds capped at 32.
    /// Both are scaled by 0.8–1.2 jitter, so attempt 3 waits about 6.4–9.6 s.
    /// </summary>
    private static TimeSpan ComputeDelay(ulong? retryAfterInMilliseconds, int attemptForCurrentKey)
    {
        var jitter = Random.Shared.NextDouble() * 0.4 + 0.8; // 0.8 – 1.2

        if (retryAfterInMilliseconds.HasValue)
        {
            var ms = (double)Math.Clamp(retryAfterInMilliseconds.Value, 100UL, 120_000UL);

            return TimeSpan.FromMilliseconds(ms * jitter);
        }

        var exponential = Math.Pow(2, attemptForCurrentKey);
        var delaySeconds = Math.Min(exponential, MaxBackoffDelaySeconds);

        return TimeSpan.FromSeconds(delaySeconds * jitter);
    }
}
