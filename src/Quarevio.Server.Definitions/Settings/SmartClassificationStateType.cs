/*
 * Four states numbered implicitly, from Initial as 0 through Deleted as 3.
 */
namespace Quarevio.Server.Definitions.Settings
{
	public enum SmartClassificationStateType
	{
		Initial,
		Processing,
		Created,
		Deleted
	}
}
