/*
 * Agent task states; Finishing is 999, and members after Finished (1000) count up implicitly, so
 * Retry is 1009.
 */
namespace Quarevio.Server.Definitions;

public enum AgentTaskStatus
{
	Unknown = 0,
	Init,
	Running,
	Disabled,
	Finishing = 999,
	Finished = 1000,
	FailedCheck,
	FailedCompress,
	FailedUpload,
	FinishedPartial,
	FailedUnknown,
	FailedTooLarge,
	FailedShadowCopyNotFound,
	PartiallyFailedSomeFoldersProcessed,
	Retry,
	RetryLimitReached,
}
