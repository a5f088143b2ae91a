/*
 * Two modes: Disabled as 0 and Enabled as 1.
 */
namespace Quarevio.Server.Definitions.Settings
{
	public enum CategorizationMode
	{
		Disabled,
		Enabled
	}
}
