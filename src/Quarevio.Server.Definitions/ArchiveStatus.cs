/*
 * Archive lifecycle states; Initializing and Updating are explicit, the rest count on from 2.
 */
namespace Quarevio.Server.Definitions;

public enum ArchiveStatus
{
	Initializing = 0,
	Updating = 1,
	Ready,
	Outdated,
	NotAccessible,
	Failed,
	CreationScheduled,
	CreationPublishing,
	CreationRunning,
	CreationFailed,
	BackupInProgress,
	BackupCompleted,
	BackupFailed,
	Deleting,
	DeletionFailed
}
