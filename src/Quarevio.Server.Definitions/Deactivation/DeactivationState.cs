/*
 * Three enums numbered implicitly from zero. The detailed enum repeats the module enum's first
 * three members and adds two more at 3 and 4. Deactivated is 2 in DeactivationState but 1 in the
 * other two.
 */
namespace Quarevio.Server.Definitions.Deactivation
{
	public enum DeactivationState
	{
		Activated,
		PartiallyDeactivated,
		Deactivated
	}

	public enum DeactivationStateModule
	{
		Activated,
		Deactivated,
		HardDeactivated
	}

	public enum DeactivationStateModuleDetailed
	{
		Activated,
		Deactivated,
		HardDeactivated,
		ActivatedWithoutPCUsability,
		DeactivatedWithoutPCUsability
	}
}
