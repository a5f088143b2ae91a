/*
 * Describes a message with an id, a name, command and error flags, object contents, raw bytes, and
 * a method that serializes the contents.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7
{
    public interface IMessage
    {
        string Id { get; }
        string Name { get; }
        bool IsCommand { get; }
        bool IsError { get; }
        IEnumerable<object> Contents { get; }
        byte[] Data { get; }

        string SerializeContents();
    }
}
