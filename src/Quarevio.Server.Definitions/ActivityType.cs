/*
 * Computer and user session events, numbered implicitly from zero with Unknown first.
 */
namespace Quarevio.Server.Definitions;

public enum ActivityType
{
	Unknown,
	CompStartup,
	CompShutdown,
	UserLogin,
	UserLogout,
	UserLocked,
	UserUnlocked,
	CompInactive,
	CompInactiveEnd,
	CompSleep,
	CompSleepEnd
}
