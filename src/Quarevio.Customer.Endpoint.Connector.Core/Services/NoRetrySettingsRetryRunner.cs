using Quarevio.Customer.Endpoint.Core.Models.Settings;

namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

/// <summary>
/// Executes the action exactly once, without retrying an incomplete (not fully cached) result.
/// Useful when a single best-effort request is preferred over blocking until all settings are received.
/// </summary>
public class NoRetrySettingsRetryRunner<T> : ISettingsRetryRunner<T> where T : BaseSettingsModel
{
    /// <summary>
    /// isLastAttempt is false, so the callee applies its normal timeout, not the lenient
    /// final-attempt one.
    /// </summary>
    public Task<SettingsResponseModel<T>> ExecuteAsync(
        Func<SettingsAttempt, CancellationToken, Task<SettingsResponseModel<T>>> action,
        CancellationToken cancellationToken)
        => action(new SettingsAttempt(attemptId: 1, isLastAttempt: false, totalWaitMilliseconds: 0), cancellationToken);
}
