/*
 * Bundles content inspection settings: a license string, an NLP toggle, file categories and
 * classification lists, with every collection and the Limits object created up front so none
 * starts null.
 */
using System.Collections.Generic;
using Quarevio.ContentShared.JsonSchemas;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class ContentSettingsModel
{
    public string KeyviewLicense { get; set; }
    public bool EnableNlpProcessing { get; set; }
    /// <summary>
    /// Each long key maps to a sequence of strings, and a key may hold an empty sequence.
    /// </summary>
    public Dictionary<long, IEnumerable<string>> FileCategories { get; set; } = new Dictionary<long, IEnumerable<string>>();
    public List<DataClassificationAdvancedSettingModel> DataClassificationAdvancedSettings { get; set; } = new List<DataClassificationAdvancedSettingModel>();
    public List<ContentDefinitionSettingModel> ContentDefinitions { get; set; } = new List<ContentDefinitionSettingModel>();
    public List<DataClassificationSettingModel> DataClassifications { get; set; } = new List<DataClassificationSettingModel>();
    /// <summary>
    /// Limits comes from the shared JSON schema types and starts as a default instance.
    /// </summary>
    public Limits Limits { get; set; } = new Limits();
}
