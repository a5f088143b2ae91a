/*
 * Defines the fixed set of incident categories, each named by a Display attribute and numbered so
 * that its thousands digit matches a value of IncidentCategoryType. The base type is found by
 * whole-number division by 1000, so the enum needs no separate mapping table: the numeric value
 * alone carries both the category and its group. The using brings in DisplayAttribute from
 * DataAnnotations, which supplies the readable names.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarevio.Server.Definitions;

/// <summary>
/// Categories are identified by numeric values, where thousands show base category (listed upon IncidentCategoryType enum).
/// Category is displayed as base category name and category name, as follows: (BaseCategoryName).(CategoryName). Example: System Activity->File System Activity.
/// </summary>
public enum IncidentCategory
{
	//Base System Activity 1000 - 1099
	//Base Findings 2000 - 2099
	//Base Identity & Access Management 3000 - 3099
	//Base Network Activity 4000 - 4099
	//Base Discovery 5000 - 5099
	//Base Applications Activity 6000 - 6099
	
	[Display(Name = "File System Activity")]
	FileSystemActivity = 1001,
	/// <summary>
	/// Base type is the value divided by 1000 in whole numbers, so 1002 / 1000 = 1 gives
	/// System Activity (1).
	/// </summary>
	[Display(Name = "Kernel Extension Activity")]
	KernelExtensionActivity = 1002,
	[Display(Name = "Kernel Activity")]
	KernelActivity = 1003,
	[Display(Name = "Memory Activity")]
	MemoryActivity = 1004,
	[Display(Name = "Module Activity")]
	ModuleActivity = 1005,
	[Display(Name = "Scheduled Job Activity")]
	ScheduledJobActivity = 1006,
	[Display(Name = "Process Activity")]
	ProcessActivity = 1007,

	/// <summary>
	/// Findings start at 2001; 2001 / 1000 = 2 gives Findings, and 2006 / 1000 still gives 2.
	/// </summary>
	[Display(Name = "Security Finding")]
	SecurityFinding = 2001,
	[Display(Name = "Vulnerability Finding")]
	VulnerabilityFinding = 2002,
	[Display(Name = "Compliance Finding")]
	ComplianceFinding = 2003,
	[Display(Name = "Detection Finding")]
	DetectionFinding = 2004,
	[Display(Name = "Incident Finding")]
	IncidentFinding = 2005,
	[Display(Name = "Data Security Finding")]
	DataSecurityFinding = 2006,
	
	/// <summary>
	/// 3001 / 1000 = 3 maps to IdentityAndAccessManagement, so this shows as Identity &amp; Access
	/// Management-&gt;Account Change.
	/// </summary>
	[Display(Name = "Account Change")]
	AccountChange = 3001,
	[Display(Name = "Authentication")]
	Authentication = 3002,
	[Display(Name = "Authorize Session")]
	AuthorizeSession = 3003,
	[Display(Name = "Entity Management")]
	EntityManagement = 3004,
	[Display(Name = "User Access Management")]
	UserAccessManagement = 3005,
	[Display(Name = "Group Management")]
	GroupManagement = 3006,

	/// <summary>
	/// 4001 / 1000 = 4 gives the Network Activity base, so this member displays as Network
	/// Activity-&gt;Network Activity; the base and category names coincide, and only the numeric
	/// value tells the group from the member.
	/// </summary>
	[Display(Name = "Network Activity")]
	NetworkActivity = 4001,
	[Display(Name = "HTTP Activity")]
	HTTPActivity = 4002,
	[Display(Name = "DNS Activity")]
	DNSActivity = 4003,
	[Display(Name = "DHCP Activity")]
	DHCPActivity = 4004,
	[Display(Name = "RDP Activity")]
	RDPActivity = 4005,
	[Display(Name = "SMB Activity")]
	SMBActivity = 4006,
	[Display(Name = "SSH Activity")]
	SSHActivity = 4007,
	[Display(Name = "FTP Activity")]
	FTPActivity = 4008,
	[Display(Name = "Email Activity")]
	EmailActivity = 4009,
	[Display(Name = "Network File Activity")]
	NetworkFileActivity = 4010,
	[Display(Name = "Email File Activity")]
	EmailFileActivity = 4011,
	[Display(Name = "Email URL Activity")]
	EmailURLActivity = 4012,
	[Display(Name = "NTP Activity")]
	NTPActivity = 4013,
	[Display(Name = "Tunnel Activity")]
	TunnelActivity = 4014,

	[Display(Name = "Device Inventory Info")]
	DeviceInventoryInfo = 5001,
	[Display(Name = "Device Config State")]
	DeviceConfigState = 5002,
	[Display(Name = "User Inventory Info")]
	UserInventoryInfo = 5003,
	[Display(Name = "Operating System Patch State")]
	OperatingSystemPatchState = 5004,
	/// <summary>
	/// Numbers in a group need not be consecutive: 5005 has no member, so code that walks
	/// categories should enumerate defined values rather than count up from 5001.
	/// </summary>
	[Display(Name = "Kernel Object Query")]
	KernelObjectQuery = 5006,
	[Display(Name = "File Query")]
	FileQuery = 5007,
	[Display(Name = "Folder Query")]
	FolderQuery = 5008,
	[Display(Name = "Admin Group Query")]
	AdminGroupQuery = 5009,
	[Display(Name = "Job Query")]
	JobQuery = 5010,
	[Display(Name = "Module Query")]
	ModuleQuery = 5011,
	[Display(Name = "Network Connection Query")]
	NetworkConnectionQuery = 5012,
	[Display(Name = "Networks Query")]
	NetworksQuery = 5013,
	[Display(Name = "Peripheral Device Query")]
	PeripheralDeviceQuery = 5014,
	[Display(Name = "Process Query")]
	ProcessQuery = 5015,
	[Display(Name = "Service Query")]
	ServiceQuery = 5016,
	[Display(Name = "User Session Query")]
	UserSessionQuery = 5017,
	[Display(Name = "User Query")]
	UserQuery = 5018,
	[Display(Name = "Device Config State Change")]
	DeviceConfigStateChange = 5019,

	/// <summary>
	/// 6001 / 1000 = 6 gives ApplicationActivity, whose display name is Application Activity.
	/// </summary>
	[Display(Name = "Web Resources Activity")]
	WebResourcesActivity = 6001,
	[Display(Name = "Application Lifecycle")]
	ApplicationLifecycle = 6002,
	[Display(Name = "API Activity")]
	APIActivity = 6003,
	[Display(Name = "Web Resource Access Activity")]
	WebResourceAccessActivity = 6004,
	[Display(Name = "Datastore Activity")]
	DatastoreActivity = 6005,
	[Display(Name = "File Hosting Activity")]
	FileHostingActivity = 6006,
	/// <summary>
	/// A new member in this group would take a value from 6000 to 6099, such as 6008, so integer
	/// division still yields 6; a value of 7000 or more would point at no defined
	/// IncidentCategoryType.
	/// </summary>
	[Display(Name = "Scan Activity")]
	ScanActivity = 6007,
}
