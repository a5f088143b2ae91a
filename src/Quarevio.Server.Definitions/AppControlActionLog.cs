/*
 * Logged outcome of an application control check: Allow is 0, Deny 1.
 */
namespace Quarevio.Server.Definitions;

public enum AppControlActionLog
{
	Allow = 0,
	Deny
}
