/*
 * The factory receives this outbound channel, which sends an IMessage or reconnects.
 */
namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7
{
    public interface IDispatchSender
    {
        void Send(IMessage message);
        void Reconnect();
    }
}
