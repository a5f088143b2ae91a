/*
 * Four restrictions numbered 1 to 4; the default 0 matches none.
 */
namespace Quarevio.Server.Definitions.Reports
{
	public enum FilePolicyRestriction
	{
		Controlled = 1,
		Testing = 2,
		Blocked = 3,
		NotControlled = 4
	}
}
