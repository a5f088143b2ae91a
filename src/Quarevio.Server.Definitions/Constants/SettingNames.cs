/*
 * Defines string constants, grouped by area into nested static classes, each naming one setting.
 * Every member is a const, so its text is copied into each referencing assembly at build time.
 * After a value changes, those assemblies must be rebuilt before they see it, and any comparison
 * against the old text stops matching.
 */
namespace Quarevio.Server.Definitions.Constants
{
	/// <summary>
	/// Nesting adds nothing to a value: Email is "email" and SmptServer.Email is "smtp_email" only
	/// because their texts differ. New text must therefore be checked against every group, or two
	/// constants could end up naming the same setting.
	/// </summary>
	public static class SettingNames
	{
		/// <summary>
		/// Key spelling is not uniform: it mixes snake_case like service_version, camelCase like
		/// oneConsoleUrl and PascalCase like DemoDataFilled. Copy a key's exact text instead of
		/// deriving it from the member name.
		/// </summary>
		public const string ServiceVersion = "service_version";
		public const string ServiceGuid = "service_guid";

		public const string OneConsoleUrl = "oneConsoleUrl";
		/// <summary>
		/// Member name and text differ here and in several places below; for example,
		/// ConsoleLanguage is defaultLanguage. When tracing a setting, search for the string, not
		/// the constant's name.
		/// </summary>
		public const string WebControlRedirectUrl = "redirectUrl";

		public const string IsSambaEnabled = "sambaEnabled";
		public const string LicenseAgreed = "licenseAgreed";
		public const string LicenseAgreementUserName = "licenseAgreementUserName";

		public const string Email = "email";
		public const string CustomerAllGuids = "customer_all_guids";
		public const string CustomerGuidNew = "customer_guid_new";

		public const string ConsoleLanguage = "defaultLanguage";
		public const string ConsoleDateTimeFormat = "defaultDateTimeFormat";
		public const string DemoDataFilled = "DemoDataFilled";

		/// <summary>
		/// DlpProcessHide and ClientLogsSendingTime map to short texts, hide and sendingTime, with
		/// no area prefix, so a new key could easily reuse the same text.
		/// </summary>
		public const string DlpProcessHide = "hide";
		public const string ClientLogsSendingTime = "sendingTime";

		public const string UserTreeLastUpdate = "usertree_lastupdate";

		public const string WebCategorizationTimestamp = "webCategorizationTimestamp";

		public static class BrowserExtensions
		{
			public const string ChromeExtensionId = "chrome_extension_id";
			public const string EdgeExtensionId = "edge_extension_id";
		}

		public static class Casb
		{
			public const string ClientId = "casb_client_id";
			/// <summary>
			/// Endpoint variants put ep_ in front of the client id and scope keys, while
			/// EndpointCertificate inserts endpoint after casb_ instead, so neither pattern covers
			/// all three.
			/// </summary>
			public const string EndpointClientId = "ep_casb_client_id";
			public const string Url = "casb_url";
			public const string Tenant = "casb_tenant";
			public const string Datacenter = "casb_datacenter";
			public const string Scope = "casb_scope";
			public const string EndpointScope = "ep_casb_scope";
			public const string UserSyncTimestamp = "casb_user_sync_timestamp";
			public const string SharePointLoggingFinalized = "casb_sharepoint_logging_finalized";
			public const string ConnectionErrorFlags = "casb_connection_error_flags";
			public const string CasbConnectionErrorOn = "casb_connection_error_on";
			public const string ConsentAppRolesDisabled = "casb_app_roles_consent_disabled";
			public const string UserTreeFilter = "casb_user_tree_filter";
			public const string UserTreeFilterUsed = "casb_user_tree_filter_used";
			public const string EntraIdGroupFilter = "casb_entra_id_group_filter";
			public const string Certificate = "casb_certificate";
			public const string EndpointCertificate = "casb_endpoint_certificate";
			public const string SynchronizationState = "casb_synchronization_state";
			/// <summary>
			/// These last two Casb keys are camelCase and lack the casb_ prefix that the rest of
			/// the group uses.
			/// </summary>
			public const string CertificateValidityPeriod = "casbCertValidityPeriod";
			public const string NewCertificateInterval = "casbNewCertInterval";
		}

		public static class ConfigurationSettings
		{
			/// <summary>
			/// The seconds unit appears only in the key text; nothing here converts or checks it.
			/// </summary>
			public const string ValidityTimeInSeconds = "validityTimeInSeconds";
			public const string FreshnessTimeInSeconds = "freshnessTimeInSeconds";
			public const string RecomputeBlockTimeInSeconds = "recomputeBlockTimeInSeconds";
		}

		public static class ConsoleUsers
		{
			public const string EulaMarketing = "eulaMarketing";
			/// <summary>
			/// This member's name includes NodeSelector, but its text,
			/// closedProductboardFeedbackCount, names no area, unlike the four sibling counts
			/// below.
			/// </summary>
			public const string ClosedProductboardNodeSelectorFeedbackCount = "closedProductboardFeedbackCount";
			public const string ClosedProductboardDataDestinationsSearchFeedbackCount = "closedProductboardDataDestinationsSearchFeedbackCount";
			public const string ClosedProductboardBehaviorAnalysisFeedbackCount = "closedProductboardBehaviorAnalysisFeedbackCount";
			public const string ClosedProductboardSiemFeedbackCount = "closedProductboardSiemFeedbackCount";
			public const string ClosedProductboardDashboardFeedbackCount = "closedProductboardDashboardFeedbackCount";
		}

		public static class Content
		{
			public const string PreParsingLimit = "contentScanPreParsingLimit";
			public const string UserActionLimit = "contentScanUserActionLimit";
			public const string TotalLimit = "contentScanTotalLimit";

			public const string OpenTextLicenseNumber = "open_text_license_number";
			public const string OpenTextLicenseExpiration = "open_text_license_expiration";
			/// <summary>
			/// This text spells licence, unlike the license in its two neighbours, so match it
			/// exactly when searching.
			/// </summary>
			public const string OpenTextLicenseDeleted = "open_text_licence_deleted";
		}

		public static class CustomerFlags
		{
			/// <summary>
			/// Most keys here start with is, but CategorizationMode, WizardVideoPlaytimeTotal and
			/// the three …CountLimitOverride keys do not.
			/// </summary>
			public const string IsGuideModeEnabled = "isGuideModeEnabled";
			public const string IsDemoEnvironment = "isDemoEnvironment";
			public const string IsSmartlookEnabled = "isSmartlookEnabled";
			/// <summary>
			/// IsContactRequestCallFinished maps to isQuarevioContactFinished, and
			/// IsFeaturePreviewEnabled below maps to isPreviewEnabled, so neither text follows its
			/// member name.
			/// </summary>
			public const string IsContactRequestCallFinished = "isQuarevioContactFinished";
			public const string IsContactRequestQuoteFinished = "isContactRequestQuoteFinished";
			public const string CategorizationMode = "categorizationMode";
			public const string IsWizardStarted = "isWizardStarted";
			public const string IsWizardVideoPlayed = "isWizardVideoPlayed";
			public const string IsWizardSecurityControlsFlowFinished = "isWizardSecurityControlsFlowFinished";
			public const string IsWizardRegulatoryComplianceFlowFinished = "isWizardRegulatoryComplianceFlowFinished";
			public const string IsWizardIntellectualPropertyFlowFinished = "isWizardIntellectualPropertyFlowFinished";
			public const string WizardVideoPlaytimeTotal = "wizardVideoPlaytimeTotal";
			public const string IsFeaturePreviewEnabled = "isPreviewEnabled";
			public const string IsIncidentManagementEnabled = "isIncidentManagementEnabled";
			public const string IsDeleteOperationLogEnabled = "isDeleteOperationLogEnabled";
			public const string IsDynamicDlpEnabled = "isDynamicDlpEnabled";
			public const string IsIncidentSummarizationEnabled = "isIncidentSummarizationEnabled";
			public const string IsCasbMultitenancyEnabled = "isCasbMultitenancyEnabled";
			public const string IsSiemEnabled = "isSiemEnabled";
			public const string IsUebaEnabled = "isUebaEnabled";
			public const string IsUebaSuggestionWidgetEnabled = "isUebaSuggestionWidgetEnabled";
			public const string IsCloudDriveDataDestinationEnabled = "isCloudDriveDataDestinationEnabled";
			public const string IsWebCategoryDataDestinationEnabled = "isWebCategoryDataDestinationEnabled";
			public const string IsGitDataDestinationEnabled = "isGitDataDestinationEnabled";
			public const string IsTlsSslSettingEnabled = "isTlsSslSettingEnabled";
			public const string IsClipboardRestrictionEnabled = "isClipboardRestrictionEnabled";
			public const string IsManagerialReportsEnabled = "isManagerialReportsEnabled";
			public const string IsFileNameClassificationEnabled = "isFileNameClassificationEnabled";
			public const string IsGoogleWorkspaceIntegrationEnabled = "isGoogleWorkspaceIntegrationEnabled";
			public const string IsCloudContentScanLimitationEnabled = "isCloudContentScanLimitationEnabled";
			public const string IsSmartClassificationEnabled = "isSmartClassificationEnabled";
			public const string IsRepeatedArchivesEnabled = "isRepeatedArchivesEnabled";
			public const string IsCrossEpSecurityContextCutOffEnabled = "isCrossEpSecurityContextCutOffEnabled";
			public const string IsAiFeaturesEnabled = "isAiFeaturesEnabled";
			public const string IsAiChatbotEnabled = "isAiChatbotEnabled";
			public const string IsDataCopyOperationEnabled = "isDataCopyOperationEnabled";
			public const string IsIOSDeviceControlEnabled = "isIOSDeviceControlEnabled";
			public const string IsTrueTypeEverywhereEnabled = "isTrueTypeEverywhereEnabled";
			public const string IsAiApplicationsProtectionEnabled = "isAiApplicationsProtectionEnabled";
			public const string AdminCountLimitOverride = "adminCountLimitOverride";
			public const string ReportsCountLimitOverride = "reportsCountLimitOverride";
			public const string ReportLayoutsCountLimitOverride = "reportLayoutsCountLimitOverride";
		}

		public static class CustomerInfo
		{
			public const string Force = "forceCustomerInfo";
		}

		public static class DataClassification
		{
			/// <summary>
			/// This text lacks the is prefix of CustomerFlags.IsTrueTypeEverywhereEnabled, so the
			/// two constants name two separate settings and cannot replace each other.
			/// </summary>
			public const string TrueTypeEverywhereEnabled = "trueTypeEverywhereEnabled";
		}

		public static class DataDiscovery
		{
			/// <summary>
			/// Threshold carries a dataDiscovery prefix in its text while
			/// DiscoveryLogLimitPerEndpoint does not, so the pair follows no shared pattern.
			/// </summary>
			public const string Threshold = "dataDiscoveryLogThreshold";
			public const string DiscoveryLogLimitPerEndpoint = "discoveryLogLimitPerEndpoint";
		}

		public static class EndpointInstaller
		{
			public const string PreparedInstallers = "preparedInstallers";
			public const string ServerAddresses = "serverAddresses";
		}

		public static class EstSettings
		{
			public const string PopupMode = "popupMode";
		}

		public static class ExternalProvider
		{
			public const string Name = "externalProviderName";
			public const string Url = "externalProviderUrl";
			public const string ClientId = "externalProviderClientId";
			public const string ClientSecret = "externalProviderClientSecret";
			public const string TrustServerCertificate = "externalProviderTrustServerCertificate";
		}

		public static class IncidentProcessing
		{
			public const string FileOperationLogLastLogId = "fileOperationLastLogId";
			public const string AppControlLastLogId = "appControlLastLogId";
			public const string WebControlLastLogId = "webControlLastLogId";
			public const string ExternalDeviceLastLogId = "externalDeviceLastLogId";
			public const string NextModuleToProcess = "nextModuleToProcess";
			/// <summary>
			/// A key string, distinct from Incidents.ProcessingLimit, which is the int 10000. Both
			/// are reachable as ProcessingLimit, so qualify the class when using either.
			/// </summary>
			public const string ProcessingLimit = "processingLimit";
		}

		public static class License
		{
			public const string LicenceLastConvStatus = "licence_last_conv_status";
		}

		public static class LogProcessing
		{
			/// <summary>
			/// The standard and bulk count and size limits are four separate keys, so changing one
			/// does not change its counterpart.
			/// </summary>
			public const string MaxBatchLogCount = "maxBatchLogCount";
			public const string MaxBatchTotalSize = "maxBatchTotalSize";
			public const string MaxBulkBatchLogCount = "maxBulkBatchLogCount";
			public const string MaxBulkBatchTotalSize = "maxBulkBatchTotalSize";
		}

		public static class Proxy
		{
			/// <summary>
			/// Type maps to proxy_enabled, so the member name and the text describe this setting
			/// differently.
			/// </summary>
			public const string Type = "proxy_enabled";
			public const string Address = "proxy_address";
			public const string Port = "proxy_port";
		}

		public static class Reporting
		{
			public const string ReportsMaximumLifetime = "reportsMaximumLifetime";
			public const string ReportsMaximumFolderSize = "reportsMaximumFolderSize";
			public const string ExportsLifeTime = "exportsLifeTime";
			public const string ExportsFailedLifeTime = "exportsFailedLifeTime";
		}

		public static class Siem
		{
			/// <summary>
			/// Only a key string; SiemConstants holds the int values of 10 under separate names.
			/// </summary>
			public const string TestRequestsCount = "siemTestRequestsCount";
		}

		public static class SimpleSettings
		{
			public const string CertificateValidationMode = "certificateValidationMode";
			public const string IsObsoleteTlsVersionEnabled = "isObsoleteTlsVersionEnabled";
			public const string EdiscoveryDataInventoryEnabled = "ediscoveryDataInventoryEnabled";
			public const string EdiscoveryDataInventoryConnectionString = "ediscoveryDataInventoryConnectionString";
			/// <summary>
			/// The _v2 suffix makes this text differ from enableNlpProcessing, so a comparison
			/// against the unsuffixed text does not match it.
			/// </summary>
			public const string EnableNlpProcessing = "enableNlpProcessing_v2";
		}

		public static class SmartClassification
		{
			/// <summary>
			/// FilesCount maps to collectedFilesCount, which, unlike State's text, has no
			/// smartClassification prefix.
			/// </summary>
			public const string FilesCount = "collectedFilesCount";
			public const string State = "smartClassificationState";
			public const string UsedSmartTagsSyncPending = "usedSmartTagsSyncPending";
			public const string DeletedSmartTagsSyncPending = "deletedSmartTagsSyncPending";
		}

		public static class SmptServer
		{
			/// <summary>
			/// All five keys share the smtp_ prefix. Password, like ExternalProvider.ClientSecret,
			/// is only a setting's name and holds no credential itself.
			/// </summary>
			public const string Address = "smtp_address";
			public const string Port = "smtp_port";
			public const string UserName = "smtp_username";
			public const string Password = "smtp_password";
			public const string Email = "smtp_email";
		}

		public static class Telemetry
		{
			public const string TelemetryLastSentTime = "telemetryLastSentTime";
		}

		public static class TestsFlags
		{
			public const string IsArchivationTestActive = "isArchivationTestActive";
		}

		public static class UserApplication
		{
			/// <summary>
			/// The text says overridePopupTimeout; the unit of seconds is stated only in the member
			/// name.
			/// </summary>
			public const string OverridePromptDurationSeconds = "overridePopupTimeout";
		}

		public static class UserSpecifics
		{
			public const string DynamicDlpMode = "dynamicDlpMode";
			/// <summary>
			/// PrivilegedAccessEndUTC, StrictMultiplicators and LenientMultiplicators map to
			/// differently worded texts (godModeEndUTC, standardMultiplicators and
			/// softMultiplicators), so search by text when tracing them.
			/// </summary>
			public const string PrivilegedAccessEndUTC = "godModeEndUTC";
			public const string DynamicDefaultThreshold = "dynamicDefaultThreshold";
			public const string DynamicDlpRecomputeTimestamp = "dynamicDlpRecomputeTimestamp";
			public const string StrictMultiplicators = "standardMultiplicators";
			public const string LenientMultiplicators = "softMultiplicators";
		}
	}
}
