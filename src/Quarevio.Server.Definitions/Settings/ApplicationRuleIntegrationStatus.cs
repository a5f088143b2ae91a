/*
 * Four statuses numbered 1 to 4; the default 0 matches none.
 */
namespace Quarevio.Server.Definitions.Settings
{
	public enum ApplicationRuleIntegrationStatus
	{
		ExcludedByDefault = 1,
		ExcludedByUser = 2,
		IncludedByDefault = 3,
		IncludedByUser = 4
	}
}
