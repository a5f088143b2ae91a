/*
 * A bit-flag set in which each failure is one power of two, so failures combine by OR:
 * OrganizationsSynchronizationFailed | UserSynchronizationFailed is 2 | 32 = 34.
 */
using System;

namespace Quarevio.Server.Definitions.Settings
{
	[Flags]
	public enum CasbSynchronizationStates
	{
		/// <summary>
		/// Valid is 0, meaning no bit is set, so HasFlag(Valid) is always true; compare with 0
		/// instead.
		/// </summary>
		Valid = 0,
		GeneralError = 1,
		OrganizationsSynchronizationFailed = 2,
		AuditPoliciesSynchronizationFailed = 4,
		DlpPoliciesSynchronizationFailed = 8,
		MailLogConsumptionFailed = 16,
		UserSynchronizationFailed = 32,
		SharePointLoggingFinalizationFailed = 64,
		SharePointLogConsumptionFailed = 128,
		SensitivityLabelSynchronizationFailed = 256,
		OutlookAddinSynchronizationFailed = 512,
		IntuneStateSynchronizationFailed = 1024,
		DynamicDlpSettingSynchronizationFailed = 2048,
		ClassificationSettingSynchronizationFailed = 4096,
		GoogleDriveLogConsumptionFailed = 8192,
		UsageStatisticsConsumptionFailed = 16384,
		LicenseInformationSynchronizationFailed = 32768
	}
}
