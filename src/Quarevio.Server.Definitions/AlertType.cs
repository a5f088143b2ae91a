/*
 * Alert IDs encode their section: integer-dividing by 1000 and multiplying back gives the matching
 * AlertSection value, e.g. 103012 gives 103000, SecurityFiles.
 */
namespace Quarevio.Server.Definitions;

/// <summary>
/// Describes which alerts belong to the IDs 101001 to 300012 (alert types).
/// <p/>First digit: section number.
/// <p/>Second and sometimes third digit: are the same in both Incidents report and Alert page.
/// <p/>Last digits: are iterated sequentially.
/// </summary>
public enum AlertType
{
	/// <summary>
	/// Zero falls under no section by that rule.
	/// </summary>
	NotDefine = 0,
	/// <summary>
	/// Security alerts count from 1 within each subsection, so 101001 is the first alert under
	/// SecurityNetwork (101000).
	/// </summary>
	NetworkAccessNetworkBlocked = 101001,
	NetworkAccessWebsiteBlocked = 101002,
	NetworkProxyChanged = 101003,
	ApplicationBlocked = 102001,
	FileAccessBlocked = 103001,
	FolderAccessBlocked = 103002,
	FilesCopyMoveBlocked = 103003,
	TaggedFilesCopyMoveUsb = 103004,
	FilesCopyMoveUsbBlocked = 103005,
	TaggedFilesSendEmail = 103006,
	FilesSendEmailBlocked = 103007,
	FilesUploadBlocked = 103008,
	TaggedFilesBurn = 103009,
	FilesBurnBlocked = 103010,
	FilesScreenshotBlocked = 103011,
	/// <summary>
	/// DLP incident alerts continue the SecurityFiles numbering from 103012 to 103015.
	/// </summary>
	OneDlpIncident = 103012,
	MultipleDlpIncidents = 103013,
	MultipleDlpDetections = 103014,
	MultipleDlpDetectionsSingleDestination = 103015,
	UnknownDeviceConnected = 104001,
	DeviceBlocked = 104002,
	NewPrintersDetected = 104003,
	PrintQuotaExhausted = 105001,
	PrintBlocked = 105002,
	DiskPasswordExpire = 106001,
	PasswordWrong = 106002,
	UsingInvalidKey = 106003,
	ClientServiceNotRunning = 107001,

	/// <summary>
	/// Informative alerts have no subsections; 200001 through 200022 all map to Informative
	/// (200000).
	/// </summary>
	WebCategoryTime = 200001,
	EmailsReceived = 200002,
	EmailsSent = 200003,
	DataDownloaded = 200004,
	DataUploaded = 200005,
	AppCategoryTime = 200006,
	Burning = 200007,
	Screenshots = 200008,
	CopyMoveUsb = 200009,
	PrintDocuments = 200010,
	PrintPages = 200011,
	ExtCatApp = 200012,
	ExtCatWeb = 200013,
	ExtCatCopyMoveTarget = 200014,
	OperationBlockedS = 200015,
	WebsiteBlockedS = 200016,
	ApplicationBlockedS = 200017,
	UsbOperationBlockedS = 200018,
	NetworkFilesRemoving = 200019,
	FilesCloudUpload = 200020,
	TaggedFilesCloudUpload = 200021,
	TaggedFilesSendEmailInformative = 200022,

	/// <summary>
	/// Service alerts run from 300001 to 300012 and all map to Service (300000).
	/// </summary>
	DatabaseLarge = 300001,
	CategoryUpdateFailed = 300002,
	ServiceCrashed = 300003,
	ServiceLowSpace = 300004,
	SyncTaskFailed = 300005,
	LicenceCorrupted = 300006,
	LicenceExpired = 300007,
	LowDataSpace = 300008,
	Certificate = 300009,
	SmsThreats = 300010,
	Fortigate = 300011,
	CustomAlert = 300012
}
