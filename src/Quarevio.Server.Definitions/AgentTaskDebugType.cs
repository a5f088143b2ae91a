/*
 * Kinds of debug data an agent task collects, numbered implicitly from zero; obsolete members keep
 * their slots so later values stay unchanged.
 */
namespace Quarevio.Server.Definitions;

public enum AgentTaskDebugType
{
	Unknown = 0,
	Log,
	ServiceLogLast,
	ServiceLogAll,
	[Obsolete("Not used anymore")]   PipeLogLast,
	[Obsolete("Not used anymore")]   PipeLogAll,
	Db,
	DbLocal,
	DbCategory,
	AgentLogLast,
	AgentLogAll,
	DumpUser,
	DumpClient,
	DumpAgent,
	SupportTool,
	MsiLogAll,
	LogAll,
	LogServer,
	ServiceLogServerAll,
	DumpServer,
	ActivityLogServer,
	GenericFile
}
