/*
 * Incident states; zero is Unknown, the default for an unset field.
 */
namespace Quarevio.Server.Definitions;

public enum IncidentStatus
{
	Unknown = 0,
	New = 1,
	InProgress = 2,
	Suppressed = 3,
	Resolved = 4,
}
