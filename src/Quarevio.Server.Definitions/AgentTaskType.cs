/*
 * Agent task kinds with explicit values; obsolete DebugCollecting keeps value 1 reserved.
 */
namespace Quarevio.Server.Definitions;

public enum AgentTaskType
{
	Unknown = 0,
	[Obsolete("Replaced with DebugCollectingAuto")] DebugCollecting = 1,
	DebugCollectingServer = 2,
	DebugCollectingInstallAuto = 3,
	LocalDbDeletion = 4,
	DebugCollectingAuto = 5,
	FileCollecting = 6,
	ShadowCopyCollecting = 7
}
