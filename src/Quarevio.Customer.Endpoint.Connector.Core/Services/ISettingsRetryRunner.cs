/*
 * Contract for running a settings request callback with retries; each call receives a
 * SettingsAttempt and the caller's cancellation token, and the runner returns the response model.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

using Quarevio.Customer.Endpoint.Core.Models.Settings;
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Runs a settings request with retries.
/// </summary>
public interface ISettingsRetryRunner<T> where T : BaseSettingsModel
{
    Task<SettingsResponseModel<T>> ExecuteAsync(Func<SettingsAttempt, CancellationToken, Task<SettingsResponseModel<T>>> action, CancellationToken cancellationToken);
}
