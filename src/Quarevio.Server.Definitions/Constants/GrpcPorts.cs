/*
 * Two adjacent int port numbers, 4443 and 4444, as compile-time constants.
 */
namespace Quarevio.Server.Definitions.Constants
{
	public static class GrpcPorts
	{
		public const int GrpcServicePort = 4443;
		public const int GrpcSetupPort = 4444;
	}
}
