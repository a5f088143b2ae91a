/*
 * Eight named API kinds, declared without explicit values, so numbered 0 to 7.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Routing;

public enum ApiType
{
	Authorization,
	Environment,
	Log,
	Updater,
	OnlineDetection,
	Settings,
	Bootstrap,
	Categorization,
}
