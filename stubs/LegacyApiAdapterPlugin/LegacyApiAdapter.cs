// STAND-IN for the legacy-API adapter plugin (the 007 contract) that the management server hands
// out as the connector package. It answers each request from what it reads of the request XML and
// of the data, dispatches a message for each <Dispatch> element and asks for a reconnect on a
// <Reconnect> element, both on a pool thread as a pushed server message would arrive.
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml;
using System.Xml.Linq;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Models;

namespace Quarevio.Stubs.LegacyApiAdapterPlugin;

public sealed class LegacyApiAdapterFactory : ILegacyApiAdapterFactory
{
    public Task<ILegacyApiAdapter> CreateAsync(PluginConfiguration config, string serverConfigJson, IDispatchSender dispatchSender)
    {
        // The server configuration must be JSON; its client id tells which client the adapter serves.
        using var serverConfig = JsonDocument.Parse(serverConfigJson);
        var clientId = serverConfig.RootElement.TryGetProperty("ClientId", out var x) ? x.GetString() : null;
        return Task.FromResult<ILegacyApiAdapter>(new LegacyApiAdapter(config, clientId, dispatchSender));
    }
}

public sealed class LegacyApiAdapter(PluginConfiguration config, string? serverClientId, IDispatchSender dispatchSender) : ILegacyApiAdapter
{
    private bool _registered;
    private bool _stopped;

    public Task RegisterAsync()
    {
        _registered = true;
        Dispatch(new Message("Registered", false, false,
            [$"endpoint={config.EndpointType}", $"pc={config.PcName}", $"client={serverClientId}", $"connector={config.ConnectorVersion}"]));
        return Task.CompletedTask;
    }

    public Task<IMessage> SendAsync(string requestXml, byte[] data)
    {
        if (_stopped || !_registered)
        {
            return Task.FromResult<IMessage>(new Message("Error", false, true, [_stopped ? "adapter stopped" : "not registered"]));
        }
        XElement request;
        try
        {
            request = XElement.Parse(requestXml);
        }
        catch (XmlException e)
        {
            return Task.FromResult<IMessage>(new Message("Error", false, true, [$"bad request XML: {e.Message}"]));
        }

        foreach (var element in request.DescendantsAndSelf())
        {
            if (element.Name.LocalName == "Dispatch")
            {
                var text = element.Value;
                Task.Run(() => Dispatch(new Message("Dispatch", element.Attribute("command") != null, false, [text])));
            }
            else if (element.Name.LocalName == "Reconnect")
            {
                Task.Run(dispatchSender.Reconnect);
            }
        }
        var length = data?.Length ?? 0;
        var reply = new Message($"{request.Name.LocalName}Reply", false, false,
        [
            $"request={request.Name.LocalName}",
            $"elements={request.DescendantsAndSelf().Count()}",
            $"dataBytes={length}",
            $"dataSha256={Convert.ToHexString(SHA256.HashData(data ?? []))}",
            $"connector={config.ConnectorVersion}",
        ], (string?)request.Attribute("id"));
        return Task.FromResult<IMessage>(reply);
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        _stopped = true;
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        _stopped = true;
    }

    private void Dispatch(IMessage message)
    {
        if (!_stopped)
        {
            dispatchSender.Send(message);
        }
    }
}

public sealed class Message(string name, bool isCommand, bool isError, IEnumerable<object> contents, string? id = null, byte[]? data = null) : IMessage
{
    public string Id { get; } = id ?? Guid.NewGuid().ToString();
    public string Name { get; } = name;
    public bool IsCommand { get; } = isCommand;
    public bool IsError { get; } = isError;
    public IEnumerable<object> Contents { get; } = contents;
    public byte[] Data { get; } = data;

    public string SerializeContents() => JsonSerializer.Serialize(Contents);
}
