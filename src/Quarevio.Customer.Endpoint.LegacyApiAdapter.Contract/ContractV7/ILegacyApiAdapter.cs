/*
 * The factory creates this adapter, which registers, sends request XML with a byte payload and
 * awaits an IMessage reply, stops under a cancellation token, and is disposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7
{
    public interface ILegacyApiAdapter : IDisposable
    {
        Task RegisterAsync();

        Task<IMessage> SendAsync(
            string requestXml,
            byte[] data
            );

        Task StopAsync(
            CancellationToken cancellationToken
            );
    }
}
