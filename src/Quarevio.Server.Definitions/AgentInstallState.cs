/*
 * Installation states: in-progress steps count up from zero, Overriden sits at 100, and end states
 * start at Finished, 1000.
 */
namespace Quarevio.Server.Definitions;

public enum AgentInstallState
{
	Unknown = 0,
	Init,
	WaitDownload,
	Download,
	InstallClient,
	InstallAgent,
	UninstallClient,
	UninstallAgent,
	Cleanup,
	WaitReboot,
	Reboot,
	PartialFinished,
	WaitOther,
	Enrolled,

	Overriden = 100,

	Finished = 1000,
	Failed = 1001,
	FailedInit,
	FailedDownload,
	FailedInstallClient,
	FailedInstallAgent,
	FailedUninstallClient,
	FailedUninstallAgent,
	FailedReboot,
	FailedWaitConditions,
}
