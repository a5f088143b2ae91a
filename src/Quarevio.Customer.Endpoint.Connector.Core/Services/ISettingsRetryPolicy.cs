/*
 * Contract for building the async policy that wraps fetching settings of type T.
 */
using Quarevio.Customer.Endpoint.Core.Models.Settings;

using Polly;

namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

public interface ISettingsRetryPolicy<T> where T : BaseSettingsModel
{
    IAsyncPolicy<SettingsResponseModel<T>> Build();
}
