/*
 * Registry locations and value names for the product's Windows components, plus a few server-wide
 * limits.
 */
namespace Quarevio.Server.Definitions.Constants;

public static class ServerConstants
{
	public const string RegPathOneConsole = @"Software\Quarevio Technologies\OneConsole";
	/// <summary>
	/// Each RegKey constant is the matching RegPath prefixed with HKEY_LOCAL_MACHINE, so change
	/// both together.
	/// </summary>
	public const string RegKeyOneConsole = @"HKEY_LOCAL_MACHINE\Software\Quarevio Technologies\OneConsole";
	public const string RegPathQuarevioServer = @"Software\Quarevio Technologies\Quarevio Server";
	public const string RegKeyQuarevioServer = @"HKEY_LOCAL_MACHINE\Software\Quarevio Technologies\Quarevio Server";
	public const string RegPathQuarevio = @"Software\Quarevio Technologies\Quarevio";
	public const string RegKeyQuarevio = @"HKEY_LOCAL_MACHINE\Software\Quarevio Technologies\Quarevio";
	public const string RegPathQuarevioService = @"Software\Quarevio Technologies\Quarevio Management Service";
	public const string RegKeyQuarevioService = @"HKEY_LOCAL_MACHINE\Software\Quarevio Technologies\Quarevio Management Service";
	/// <summary>
	/// Wildcard file pattern for certificate files with the fixed name prefix and the .cer
	/// extension.
	/// </summary>
	public const string PublicCertificateSearchPattern = "Quarevio*.cer";

	public const string RegVersion = "Version";
	public const string RegUpdateVersion = "UpdateVersion";
	public const string RegFreeSpaceRequired = "FreeSpaceRequired";
	public const string RegUpdateUrl = "UpdateUrl";

	/// <summary>
	/// Starts with a backslash so it can be appended directly to a RegPath or RegKey string.
	/// </summary>
	public const string RegSubPathUpdateStatus = @"\UpdateStatus";
	public const string RegUpdateStatusPhase = "Phase";
	public const string RegUpdateStatusResult = "Result";
	public const string RegUpdateStatusEndTime = "EndTime";
	public const string RegMaxReportsSizeMB = "MaxReportsSizeMB";
	public const string RegDaysKeepReports = "DaysKeepReports";
	public const string RegInstDir = "InstDir";
	
	public const string RegCloudChannel = "CloudChannel";

	/// <summary>
	/// Static readonly rather than const, because a TimeSpan cannot be a compile-time constant.
	/// </summary>
	public static readonly TimeSpan DatabaseArchivationTimeout = TimeSpan.FromHours(24);
	
	public const int LicensedActiveUsers = 90;
}
