/*
 * Builds a Polly policy that keeps re-running a settings fetch for as long as the result has no
 * settings, all inside a four-minute timeout. Between tries the Polly context stores the last
 * missing cache key and how many times in a row it was missing, so backoff restarts whenever a
 * different key is missing.
 */
using Microsoft.Extensions.Logging;
using Quarevio.Core.Logging;
using Quarevio.Customer.Endpoint.Core.Models.Settings;

using Polly;
using Polly.Timeout;

namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

public class DefaultSettingsRetryPolicy<T> : ISettingsRetryPolicy<T> where T : BaseSettingsModel
{
    private readonly ILogger<DefaultSettingsRetryPolicy<T>> _logger;

    public DefaultSettingsRetryPolicy(ILogger<DefaultSettingsRetryPolicy<T>> logger)
    {
        _logger = logger;
    }

    public IAsyncPolicy<SettingsResponseModel<T>> Build()
    {
        Random random = new Random();
        // The optimistic timeout only works through the cancellation token passed to the executed
        // delegate, so the fetch must observe it.
        var timeoutPolicy = Policy.TimeoutAsync<SettingsResponseModel<T>>(TimeSpan.FromMinutes(4), TimeoutStrategy.Optimistic);

        var retryPolicy = Policy
            .HandleResult<SettingsResponseModel<T>>(result => result.Settings == null)
            .WaitAndRetryForeverAsync(
                (_, result, context) =>
                {
                    context.TryGetValue("MissingCacheKey", out var lastMissingCacheKey);
                    context.TryGetValue("RetryAttempt", out var retryAttemptValue);

                    int retryAttempt = retryAttemptValue as int? ?? 1;
                    string? missingCacheKey = result.Result?.MissingCacheKey;

                    // On the first retry no key is stored yet, so this comparison fails and the
                    // count starts at 1. The same key missing three times in a row gives counts 1,
                    // 2 and 3.
                    if ((lastMissingCacheKey as string) == (missingCacheKey ?? string.Empty))
                    {
                        retryAttempt++;
                    }
                    else
                    {
                        retryAttempt = 1;
                    }

                    context["MissingCacheKey"] = missingCacheKey ?? string.Empty;
                    context["RetryAttempt"] = retryAttempt;

                    double jitter = random.NextDouble() * 0.4 + 0.8; // 0.8 - 1.2

                    if (result.Result?.RetryAfterInMilliseconds is ulong refreshAfter)
                    {
                        // A retry hint from the result takes precedence, clamped to 100 ms–30 s.
                        // For example, 50 ms becomes 100 ms and then 80–120 ms after jitter.
                        return TimeSpan.FromMilliseconds(Math.Clamp(refreshAfter, 100, 30_000) * jitter);
                    }

                    // Attempt 1 waits 2 s and attempt 3 waits 8 s. From attempt 5 the wait is
                    // capped at 32 s, always scaled by 0.8–1.2.
                    return TimeSpan.FromSeconds(Math.Min(Math.Pow(2, retryAttempt), 32) * jitter);
                },
                (result, retryAttempt, timeSpan, context) =>
                {
                    context.TryGetValue("RetryAttempt", out var retryAttemptValue);
                    // Logs the per-key streak from the context rather than Polly's overall retry
                    // count.
                    retryAttempt = retryAttemptValue as int? ?? retryAttempt;

                    _logger.LogWarning(
                        "Some settings are not present, retryAttempt={retryAttempt}, timeSpan={timeSpan}, result={result}",
                        retryAttempt,
                        timeSpan,
                        result.Result.SerializeToLog()
                    );

                    return Task.CompletedTask;
                }
            );

        // The timeout wraps outside the retry, so the four minutes cover all tries and waits
        // together.
        return Policy.WrapAsync(timeoutPolicy, retryPolicy);
    }
}
