namespace Quarevio.Server.Definitions;

/// <summary>
/// Values rise with severity, so numeric comparison orders them; Unknown is 0 and is the default
/// for an unset field.
/// </summary>
public enum IncidentSeverity
{
	/// <summary>
	/// Cannot be determined due to the lack of information.
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// The normal operation of a system.
	/// </summary>
	Informational = 1,
	/// <summary>
	/// Events are unlikely to require the attention of an IT investigator.
	/// </summary>
	Low = 2,
	/// <summary>
	/// Events often occur, but the majority do not indicate issues.
	/// </summary>
	Medium = 3,
	/// <summary>
	/// Events are normally only produced during investigations.
	/// </summary>
	High = 4,
	/// <summary>
	/// Events are rarely produced in production-like environments, and are more useful in investigations and real attack scenarios.
	/// </summary>
	Critical = 5,
	/// <summary>
	/// System unusable.
	/// </summary>
	Fatal = 6,
}
