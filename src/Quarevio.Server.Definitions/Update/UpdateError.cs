/*
 * Fourteen codes numbered implicitly, from Ok as 0 to IEExceptions as 13.
 */
namespace Quarevio.Server.Definitions.Update
{
	public enum UpdateError
	{
		Ok,
		Fail,
		Download,
		Save,
		Check,
		Execute,
		Requirements,
		CheckingUpdate,
		DatabasePublish,
		ServiceBackup,
		ServiceDeploy,
		WebApplications,
		Frontend,
		IEExceptions
	}
}
