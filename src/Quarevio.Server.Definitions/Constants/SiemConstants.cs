/*
 * Two int constants, both 10; changing one leaves the other as it is.
 */
namespace Quarevio.Server.Definitions.Constants
{
	public static class SiemConstants
	{
		public const int MaxTestRequestsPerPeriod = 10;
		public const int TestRequestLimitPeriod = 10;
	}
}
