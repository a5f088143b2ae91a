/*
 * Archive intervals, numbered implicitly from Monthly as zero to Yearly as three.
 */
namespace Quarevio.Server.Definitions;

public enum ArchivationPeriod
{
	Monthly,
	Quarterly,
	SemiAnnually,
	Yearly
}
