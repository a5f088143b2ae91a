/*
 * Aggregates the settings sent to a client: license, feature flags, integration, EST, telemetry
 * and server info, plus per-area policy blocks, each wrapped in SettingsTimestampedModel. Every
 * member except CustomWebCategories is required, so an object initializer that leaves one out
 * fails to compile. CustomWebCategories is nullable and may be omitted. Two categorization
 * timestamps are kept as separate DateTime values outside the wrapped blocks.
 */
using Quarevio.Customer.Database.Core.Models;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ClientSettingsModel : BaseSettingsModel
{
    public required LicenseModel LicenseModel { get; set; }

    public required FeatureFlagsModel FeatureFlagsModel { get; set; }

    public required IntegrationSettingsModel IntegrationSettings { get; set; }

    public required EstSettingsModel EstSettings { get; set; }

    public required UserApplicationSettingsModel UserApplicationSettings { get; set; }

    public required TelemetryModel TelemetryModel { get; set; }

    public required ServerInfoModel ServerInfo { get; set; }

    /// <summary>
    /// This is a plain DateTime rather than a wrapped block; required forces an assignment, but any
    /// value is accepted, including DateTime.MinValue.
    /// </summary>
    public required DateTime CategorizationServerTimestamp { get; set; }

    public required DateTime WebCategorizationTimestamp { get; set; }

    /// <summary>
    /// This is the only optional member and may be null, so consumers must check it before reading.
    /// </summary>
    public SettingsTimestampedModel<CustomWebCategoriesSettingsModel>? CustomWebCategories { get; set; }

    public required SettingsTimestampedModel<ApplicationControlSettingsModel> ApplicationControl { get; set; }

    public required SettingsTimestampedModel<AuditPoliciesSettingsModel> AuditPolicies { get; set; }

    public required SettingsTimestampedModel<CasbSettingsModel> Casb { get; set; }

    public required SettingsTimestampedModel<ContentSettingsModel> Content { get; set; }

    public required SettingsTimestampedModel<DataClassificationSettingsModel> DataClassification { get; set; }

    public required SettingsTimestampedModel<DataDiscoverySettingsModel> DataDiscovery { get; set; }

    public required SettingsTimestampedModel<DeviceControlSettingsModel> DeviceControl { get; set; }

    public required SettingsTimestampedModel<DlpSettingsModel> Dlp { get; set; }

    public required SettingsTimestampedModel<WebControlSettingsModel> WebControl { get; set; }

    public required SettingsTimestampedModel<UserClassificationSettingsModel> UserClassification { get; set; }

    public required SettingsTimestampedModel<WorkspaceSettingsModel> Workspace { get; set; }

    public required SettingsTimestampedModel<SimpleSettingsModel> SimpleSettings { get; set; }

    public required SettingsTimestampedModel<SmartClassificationSettingsModel> SmartClassification { get; set; }

    /// <summary>
    /// The property is named BussinessApplications; unless a serializer is configured otherwise,
    /// the serialized name follows it, so renaming it changes the wire contract.
    /// </summary>
    public required SettingsTimestampedModel<BusinessApplicationSettingsModel> BussinessApplications { get; set; }

    public required SettingsTimestampedModel<FeaturePoliciesSettingsModel> FeaturePolicies { get; set; }

    public required UserSpecificsSettingsModel UserSpecifics { get; set; }
}
