/*
 * Gathers many settings sections into one object, and most of them are nullable, so any such
 * section can be absent. The full constructor fills thirteen values, while the ten
 * SettingsTimestampedModel sections and CategorizationServerTimestamp can only be set through
 * their setters. The parameterless constructor leaves everything at defaults, so callers that use
 * it fill sections afterwards. Neither constructor validates or copies what it stores.
 */
using System;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class SettingsModel : SettingsModelBase
    {
        public CustomerEnvironmentType CustomerEnvironmentType { get; set; }
        public LicenseModel? LicenseModel { get; set; }
        public FeatureFlagsModel? FeatureFlagsModel { get; set; }
        public DlpProcessHidingSettingsModel? DlpProcessHidingSettings { get; set; }
        public IntegrationSettingsModel? IntegrationSettings { get; set; }
        public DlpRulesSettingsModel? DlpRulesSettings { get; set; }
        public DataCategoriesSettingsModel? DataCategoriesSettings { get; set; }
        public FileMonitorSettingsModel? FileMonitorSettings { get; set; }
        public ZonesSettingsModel? ZonesSettings { get; set; }
        public EndpointSettingsModel? EndpointSettings { get; set; }
        public EndpointDeactivationModel? EndpointDeactivation { get; set; }
        public EstSettingsModel? EstSettings { get; set; }
        public RealTimeMonitorSettingsModel? RealTimeMonitorSettings { get; set; }
        /// <summary>
        /// This is not a constructor parameter, so it stays at DateTime.MinValue, the default,
        /// unless it is set after construction.
        /// </summary>
        public DateTime CategorizationServerTimestamp { get; set; }
        /// <summary>
        /// These ten timestamped sections are also outside both constructors and stay null until
        /// assigned.
        /// </summary>
        public SettingsTimestampedModel<ApplicationControlSettingsModel>? ApplicationControl { get; set; }
        public SettingsTimestampedModel<AuditPoliciesSettingsModel>? AuditPolicies { get; set; }
        public SettingsTimestampedModel<CasbSettingsModel>? Casb { get; set; }
        public SettingsTimestampedModel<ContentSettingsModel>? Content { get; set; }
        public SettingsTimestampedModel<DataClassificationSettingsModel>? DataClassification { get; set; }
        public SettingsTimestampedModel<DataDiscoverySettingsModel>? DataDiscovery { get; set; }
        public SettingsTimestampedModel<DeviceControlSettingsModel>? DeviceControl { get; set; }
        public SettingsTimestampedModel<DlpSettingsModel>? Dlp { get; set; }
        public SettingsTimestampedModel<WebControlSettingsModel>? WebControl { get; set; }
        public SettingsTimestampedModel<WorkspaceSettingsModel>? Workspace { get; set; }

        /// <summary>
        /// The parameter order differs from the property order: integrationSettings comes before
        /// dlpProcessHidingSettings, and featureFlagsModel is last. Positional callers must follow
        /// this list, not the property list. A null argument leaves that section null.
        /// </summary>
        public SettingsModel(
            CustomerEnvironmentType customerEnvironmentType,
            LicenseModel? licenseModel,
            IntegrationSettingsModel? integrationSettings,
            DlpProcessHidingSettingsModel? dlpProcessHidingSettings,
            DlpRulesSettingsModel? dlpRulesSettings,
            DataCategoriesSettingsModel? dataCategoriesSettings,
            FileMonitorSettingsModel? fileMonitorSettings,
            ZonesSettingsModel? zonesSettings,
            EndpointSettingsModel? endpointSettings,
            EndpointDeactivationModel? endpointDeactivation,
            EstSettingsModel? estSettings,
            RealTimeMonitorSettingsModel? realTimeMonitorSettings,
            FeatureFlagsModel? featureFlagsModel)
        {
            // Each argument is stored as the same reference, unchecked.
            CustomerEnvironmentType = customerEnvironmentType;
            DlpProcessHidingSettings = dlpProcessHidingSettings;
            LicenseModel = licenseModel;
            IntegrationSettings = integrationSettings;
            DlpRulesSettings = dlpRulesSettings;
            DataCategoriesSettings = dataCategoriesSettings;
            FileMonitorSettings = fileMonitorSettings;
            ZonesSettings = zonesSettings;
            EndpointSettings = endpointSettings;
            EndpointDeactivation = endpointDeactivation;
            EstSettings = estSettings;
            RealTimeMonitorSettings = realTimeMonitorSettings;
            FeatureFlagsModel = featureFlagsModel;
        }

        /// <summary>
        /// Leaves CustomerEnvironmentType at its zero enum value and every other member null or
        /// default, for callers that build the object through setters or object initializers.
        /// </summary>
        public SettingsModel()
        {
        }
    }
}
