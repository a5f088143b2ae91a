/*
 * One int constant, DaysToKeepShadowCopyForDownload, set to seven.
 */
namespace Quarevio.Server.Definitions.Constants
{
	public static class ShadowCopyContants
	{
		public const int DaysToKeepShadowCopyForDownload = 7;
	}
}
