using System.Runtime.InteropServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Quarevio.Customer.Endpoint.Connector.Proxy;
using Quarevio.Customer.Endpoint.Connector.Proxy.Services;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7;
using Quarevio.Server.Definitions;
using Startup = Quarevio.Customer.Endpoint.Connector.Proxy.Startup.Startup;

namespace Quarevio.ConnectorProxyCom;

/// <summary>
/// Base of the COM classes native callers create: Initialize starts the connector host and loads
/// the plugin, Register and Send go to the plugin's adapter, and the adapter's dispatches come
/// back through the delegates given to Initialize.
/// </summary>
[ComVisible(true)]
public abstract class ComConnectorProxy
{
	private readonly EndpointType _endpointType;
	private IHost _host;
	private IPluginManager _pluginManager;

	protected ComConnectorProxy(EndpointType endpointType)
	{
		_endpointType = endpointType;
	}

	public void Initialize(ComConnectorConfiguration config, OnMessageReceivedDelegate onMessageReceivedDelegate, OnReconnectDelegate onReconnectDelegate, IntPtr dispatchContext)
	{
		var dispatchSender = new DispatchSender(onMessageReceivedDelegate, onReconnectDelegate, dispatchContext);
		var proxyConfiguration = new ConnectorProxyConfiguration(_endpointType, new Uri(config.BaseApiUri), config.ClientId, config.ClientSecret,
			config.PcIdentity, config.InstallationIdentity, config.PcName, config.AgentOrClientVersion, config.OperatingSystemVersion,
			config.OperatingSystemPlatform, dispatchSender, config.ConnectorDirectory, config.RegisterPluginTimerService, config.RestartTimestamp);

		_host = new HostBuilder()
			.ConfigureLogging(Startup.ConfigureLogging)
			.ConfigureServices(services => Startup.ConfigureServices(services, proxyConfiguration, dispatchSender))
			.Build();
		// The plugin is in place before the host starts the periodic plugin service.
		_pluginManager = _host.Services.GetRequiredService<IPluginManager>();
		try
		{
			_pluginManager.UpdateAsync(CancellationToken.None).GetAwaiter().GetResult();
		}
		catch
		{
			_host.Dispose();
			_host = null;
			throw;
		}
		_host.Start();
	}

	public void Register()
	{
		_pluginManager.RegisterAsync().GetAwaiter().GetResult();
	}

	public ComMessage Send(string requestXml, IntPtr data, int dataSize)
	{
		byte[] bytes = null;
		if (data != IntPtr.Zero)
		{
			bytes = new byte[dataSize];
			Marshal.Copy(data, bytes, 0, dataSize);
		}
		var adapter = _host.Services.GetRequiredService<IPluginProvider>().Adapter;
		return new ComMessage(adapter.SendAsync(requestXml, bytes).GetAwaiter().GetResult());
	}

	public void Dispose()
	{
		if (_host == null)
		{
			return;
		}
		// The host stops first, so no timer tick loads a plugin again after it is unloaded.
		_host.StopAsync().GetAwaiter().GetResult();
		_pluginManager.UnloadAsync(CancellationToken.None).GetAwaiter().GetResult();
		_host.Dispose();
		_host = null;
	}

	/// <summary>
	/// Hands the adapter's messages and reconnect requests to the native caller's delegates.
	/// </summary>
	private sealed class DispatchSender : IDispatchSender
	{
		private readonly OnMessageReceivedDelegate _onMessageReceived;
		private readonly OnReconnectDelegate _onReconnect;
		private readonly IntPtr _dispatchContext;

		public DispatchSender(OnMessageReceivedDelegate onMessageReceived, OnReconnectDelegate onReconnect, IntPtr dispatchContext)
		{
			_onMessageReceived = onMessageReceived;
			_onReconnect = onReconnect;
			_dispatchContext = dispatchContext;
		}

		public void Send(IMessage message)
		{
			_onMessageReceived(_dispatchContext, new ComMessage(message));
		}

		public void Reconnect()
		{
			_onReconnect(_dispatchContext);
		}
	}
}
