/*
 * Returns a Polly no-op policy, so the settings fetch runs exactly once with no retry, delay or
 * timeout.
 */
using Quarevio.Customer.Endpoint.Core.Models.Settings;

using Polly;

namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

public class NoRetryClientSettingsRetryPolicy<T> : ISettingsRetryPolicy<T> where T : BaseSettingsModel
{
    public IAsyncPolicy<SettingsResponseModel<T>> Build()
    {
        return Policy.NoOpAsync<SettingsResponseModel<T>>();
    }
}
