/*
 * Eleven phases numbered implicitly, from None as 0 through Done as 10.
 */
namespace Quarevio.Server.Definitions.Update
{
	public enum UpdatePhase
	{
		None,
		Checking,
		Downloading,
		CheckingUpdateError,
		Executing,
		RemovingService,
		Database,
		Service,
		WebApplications,
		Frontend,
		Done
	}
}
