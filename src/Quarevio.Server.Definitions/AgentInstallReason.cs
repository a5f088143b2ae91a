/*
 * Reasons an agent installation fails, numbered implicitly from GeneralError as zero.
 */
namespace Quarevio.Server.Definitions;

public enum AgentInstallReason
{
	GeneralError = 0,
	CertNotSupported,
	DotNetMissing,
	Conflicts
}
