/*
 * Risky category IDs: web categories count up by one from 1001000, application categories from
 * 1002000.
 */
namespace Quarevio.Server.Definitions;

public enum AppWebRiskyCategoryType
{
	ProxyWeb = 1001000,
	Illegal = 1001001,
	FileHosting = 1001002,
	TypingAssistants = 1001003,
	Social = 1001004,
	Tools = 1001005,
	Torrent = 1001006,
	Warez = 1001007,
	AITools = 1001008,
	/// <summary>
	/// HighRiskTLD takes 1001999, the top of the web block, apart from the sequential web members.
	/// </summary>
	HighRiskTLD = 1001999,

	AlternativeWebBrowsers = 1002000,
	SecurityAndEncryption = 1002001,
	RDP = 1002002,
	EncryptedMessaging = 1002003,
	FTPClients = 1002004,
	ScreenshotsCapture = 1002005,
	SSHClients = 1002006,
	P2PFileSharing = 1002007
}
