/*
 * Four channels numbered implicitly, with Unknown as the default 0.
 */
namespace Quarevio.Server.Definitions.Update
{
	public enum CloudChannel
	{
		Unknown,
		Main,
		Beta,
		Fake
	}
}
