/*
 * Three rule kinds: Web 0, Device 1 and Application 2.
 */
namespace Quarevio.Server.Definitions.Settings
{
	public enum ProtectedRuleType
	{
		Web,
		Device,
		Application
	}
}
