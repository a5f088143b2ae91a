/*
 * Ordered compatibility levels from Unknown (0) up to Never (10000).
 */
namespace Quarevio.Server.Definitions;

public enum CompatibilityLevel
{
	Unknown = 0,
	Hiding = 100,
	Monitoring = 500,
	Compatible = 1000,
	Maximal = 5000,
	Never = 10000
}
