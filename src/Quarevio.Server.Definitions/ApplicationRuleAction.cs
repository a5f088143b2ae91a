/*
 * Rule actions with negative sentinels and Default equal to Ignored (1), plus a separate module
 * enable switch.
 */
namespace Quarevio.Server.Definitions;

public enum ApplicationRuleAction
{
	NotSet = -2,
	All = -1,
	Unknown = 0,
	Ignored = 1,
	Guarded = 2,
	GroupOnlyGuarded = 3,
	GroupOnlyIgnored = 4,
	Default = Ignored
}

public enum ApplicationRuleModuleAction
{
	Disable = 0,
	Enable = 1
}
