using System.Runtime.InteropServices;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;

namespace Quarevio.ConnectorProxyCom;

/// <summary>
/// What an IMessage carries, in a form COM callers can read: Contents is the text form from
/// SerializeContents, Data the binary part.
/// </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public class ComMessage
{
	public ComMessage(IMessage message)
	{
		Id = message.Id;
		Name = message.Name;
		IsCommand = message.IsCommand;
		IsError = message.IsError;
		Contents = message.SerializeContents();
		Data = message.Data;
	}

	public string Id { get; }

	public string Name { get; }

	public bool IsCommand { get; }

	public bool IsError { get; }

	public string Contents { get; }

	public byte[] Data { get; }
}
