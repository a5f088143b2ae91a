/*
 * Enumerates rule types with explicit values from 1 to 31, each with a camelCase EnumMember
 * string. Because numbering starts at 1, an uninitialized value of 0 matches no member. The
 * strings do not always repeat the member name, so look a type up by its string, not its name.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Dlp
{
	public enum DataPolicyRuleType
	{
		/// <summary>
		/// All, CloudDrives and Ftp serialize to strings ending in _invalid, unlike every other
		/// member here.
		/// </summary>
		[EnumMember(Value = "all_invalid")]
		All = 1,
		[EnumMember(Value = "cloudDrives_invalid")]
		CloudDrives = 2,
		[EnumMember(Value = "googleDrive")]
		GoogleDrive = 3,
		[EnumMember(Value = "oneDrivePersonal")]
		OneDrivePersonal = 4,
		[EnumMember(Value = "oneDriveBusiness")]
		OneDriveBusiness = 5,
		[EnumMember(Value = "sharePoint")]
		SharePoint = 6,
		[EnumMember(Value = "dropBox")]
		Dropbox = 7,
		[EnumMember(Value = "cloudBox")]
		Cloudbox = 8,
		/// <summary>
		/// Email serializes as mail and InstantMessengers as im. Dropbox and Cloudbox carry a
		/// capital B in their strings, dropBox and cloudBox.
		/// </summary>
		[EnumMember(Value = "mail")]
		Email = 9,
		[EnumMember(Value = "ftp_invalid")]
		Ftp = 10,
		[EnumMember(Value = "versionControl")]
		VersionControl = 11,
		[EnumMember(Value = "im")]
		InstantMessengers = 12,
		[EnumMember(Value = "networkShare")]
		NetworkShare = 13,
		[EnumMember(Value = "remoteTransfer")]
		RemoteTransfer = 14,
		[EnumMember(Value = "externalDevices")]
		ExternalDevices = 15,
		[EnumMember(Value = "print")]
		Print = 16,
		[EnumMember(Value = "upload")]
		Upload = 17,
		[EnumMember(Value = "virtualPrint")]
		VirtualPrint = 18,
		[EnumMember(Value = "clipboard")]
		Clipboard = 19,
		[EnumMember(Value = "screenshots")]
		Screenshots = 20,
		[EnumMember(Value = "m365Share")]
		M365Share = 21,
		[EnumMember(Value = "airDrop")]
		AirDrop = 22,
		[EnumMember(Value = "teams")]
		Teams = 23,
		[EnumMember(Value = "jabber")]
		Jabber = 24,
		[EnumMember(Value = "whatsApp")]
		WhatsApp = 25,
		[EnumMember(Value = "slack")]
		Slack = 26,
		[EnumMember(Value = "googleDriveShare")]
		GoogleDriveShare = 27,
		[EnumMember(Value = "ai")]
		AI = 28,
		[EnumMember(Value = "claudeDesktop")]
		ClaudeDesktop = 29,
		[EnumMember(Value = "chatGpt")]
		ChatGpt = 30,
		/// <summary>
		/// Values run without gaps from 1, so the next free value is 32.
		/// </summary>
		[EnumMember(Value = "msCopilot")]
		MsCopilot = 31
	}
}
