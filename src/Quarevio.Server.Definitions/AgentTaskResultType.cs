/*
 * Forms an agent task result can take, numbered implicitly from zero.
 */
namespace Quarevio.Server.Definitions;

public enum AgentTaskResultType
{
	Unknown = 0,
	File,
	Text,
	ShadowCopy,
	ShadowCopyCurrent,
}
