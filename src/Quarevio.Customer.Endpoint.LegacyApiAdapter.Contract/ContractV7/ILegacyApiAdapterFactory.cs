/*
 * Builds an adapter asynchronously from plugin settings, a server configuration JSON string and an
 * IDispatchSender.
 */
using System.Threading.Tasks;

using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Models;

namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7
{
    public interface ILegacyApiAdapterFactory
    {
        Task<ILegacyApiAdapter> CreateAsync(
            PluginConfiguration config,
            string serverConfigJson,
            IDispatchSender dispatchSender
            );
    }
}
