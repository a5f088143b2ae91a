/*
 * A two-valued enum whose 0 and 1 mirror false and true.
 */
namespace Quarevio.Server.Definitions.Zone
{
	public enum SafeZoneBool
	{
		NotSafe = 0,
		Safe = 1
	}
}
