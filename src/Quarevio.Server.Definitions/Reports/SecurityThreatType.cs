/*
 * Threat kinds numbered 0 to 11 explicitly, with Unknown as 0, so an unset value reads as Unknown.
 */
namespace Quarevio.Server.Definitions.Reports
{
	public enum SecurityThreatType
	{
		Unknown = 0,
		NoDataCategory = 1,
		NoSecurityAlerts = 2,
		NoReport = 3,
		ExternalDevicesChannel = 4,
		EmailsChannel = 5,
		WebmailsChannel = 6,
		UploadsChannel = 7,
		IMChannel = 8,
		CloudsChannel = 9,
		NoAppControlPolicy = 10,
		NoWebControlPolicy = 11
	}
}
