/*
 * Application category IDs, mostly in steps of 1000; Unknown is 1, and some steps such as 12000 or
 * 31000 to 34000 have no member.
 */
namespace Quarevio.Server.Definitions;

public enum ApplicationCategoryType
{
	Unknown = 1,
	/// <summary>
	/// Category.GetStringId pads these values to ten digits, so D3DesignSoftware (1000) becomes
	/// 0000001000.
	/// </summary>
	D3DesignSoftware = 1000,
	Antivirus = 2000,
	ArchivingSoftware = 3000,
	CADSoftware = 4000,
	Database = 5000,
	DiscAuthoringAndVirtualDrive = 6000,
	EmailClient = 7000,
	FileManager = 8000,
	FileSharing = 9000,
	FileSynchronization = 10000,
	FTPClients = 11000,
	ImageViewersAndEeditors = 13000,
	InstantMessagingAndVOIPSoftware = 14000,
	Keylogger = 15000,
	MediaSoftware = 16000,
	OfficeSuite = 17000,
	PageLayoutSoftware = 18000,
	PDFReader = 19000,
	DeveloperSoftwareAndTools = 20000,
	Quarevio = 21000,
	ScreenshotsCapture = 22000,
	SecurityAndEncryption = 23000,
	SpreadsheetSoftware = 24000,
	SystemBackupSoftware = 25000,
	TextEditor = 26000,
	VirtualizationSoftware = 27000,
	VPNClient = 28000,
	WebBrowser = 29000,
	Windows = 30000,
	Games = 35000,
	ERP = 45000,
	CRM = 46000,
	EconomicSoftware = 47000,
	Utilities = 48000,
	AlternativeWebBrowsers = 49000,
	Custom = 50000,
	Miners = 51000,
	Leisure = 52000,
	Education = 53000,
	News = 54000,
	Travel = 55000,
	AITools = 56000
}
