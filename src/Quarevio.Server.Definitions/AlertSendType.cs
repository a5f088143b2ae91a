namespace Quarevio.Server.Definitions;

/// <summary>
/// Indicates how alerts are handled - where are they sent to?
/// (e.g. console, email, syslog)
/// </summary>
public enum AlertSendType
{
	/// <summary>
	/// Bit values, so one alert can be sent to several targets at once.
	/// </summary>
	NotDef = 0,
	Console = 1,
	Email = 2,
	Syslog = 4
}
