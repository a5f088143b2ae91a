namespace Quarevio.Server.Definitions;

/// <summary>
/// Defines what can receive alerts.
/// (currently email receivers only)
/// </summary>
public enum AportType
{
	/// <summary>
	/// Kinds of receivers that can get alerts.
	/// </summary>
	NotDef = 0,
	Alert = 1,
	Report = 2
}
