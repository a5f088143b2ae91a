/*
 * Fixed user tree node IDs: built-in nodes 1 to 3 under root parent 0, and negative IDs for mobile
 * and cloud groups.
 */
namespace Quarevio.Server.Definitions;

public static class UserTreeConstants
{
	public const long RootParentId = 0;
	public const long RootId = 1;
	public const long UnknownId = 2;
	public const long ActiveDirectoryId = 3;
	public const long MobileGroupId = -1;
	public const long CloudGroupId = -3;

	public static readonly List<long> DefaultSelectedUsersPcs = [RootId];
	public static readonly List<long> DefaultGroups = [RootId, UnknownId, ActiveDirectoryId, MobileGroupId, CloudGroupId];
}
