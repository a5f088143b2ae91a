/*
 * Four frequencies numbered implicitly, from Daily as 0 through Quarterly as 3.
 */
namespace Quarevio.Server.Definitions.Reports
{
	public enum ReportFrequency
	{
		Daily,
		Weekly,
		Monthly,
		Quarterly
	}
}
