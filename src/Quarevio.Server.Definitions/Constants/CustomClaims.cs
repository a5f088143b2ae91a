/*
 * Holds one const string, ParentGroup, whose value is parentGroup.
 */
namespace Quarevio.Server.Definitions.Constants
{
	public static class CustomClaims
	{
		public const string ParentGroup = "parentGroup";
	}
}
