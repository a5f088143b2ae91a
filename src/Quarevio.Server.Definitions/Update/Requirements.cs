/*
 * Three results numbered from 0, with Ok as the default value.
 */
namespace Quarevio.Server.Definitions.Update
{
	public enum Requirements
	{
		Ok,
		FreeDiskSpace,
		InvalidSignature
	}
}
