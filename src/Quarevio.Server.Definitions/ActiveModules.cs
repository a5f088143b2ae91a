/*
 * Flag set of modules; each member is a distinct bit, so members combine with bitwise OR.
 */
namespace Quarevio.Server.Definitions;

[Flags]
public enum ActiveModules
{
	NoneActiveModule = 0,
	[Obsolete("currently we don't use this", false)] ProductivityActive = 0x0001,
	[Obsolete("currently we don't use this", false)] TrendsActive = 0x0002,
	WebActivityActive = 0x0004,
	ApplicationMonitorActive = 0x0008
}
