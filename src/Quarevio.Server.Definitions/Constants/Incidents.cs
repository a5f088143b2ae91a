/*
 * One int constant, ProcessingLimit, written as 10 * 1000, which is 10000.
 */
namespace Quarevio.Server.Definitions.Constants
{
	public static class Incidents
	{
		public const int ProcessingLimit = 10 * 1000;
	}
}
