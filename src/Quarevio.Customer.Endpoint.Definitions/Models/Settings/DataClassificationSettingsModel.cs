/*
 * Gathers data classification settings: a global toggle, file categories, data categories, content
 * definitions, classifications and user tag GUIDs, with each collection starting empty.
 */
using System;
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class DataClassificationSettingsModel
{
    public bool TrueTypeEverywhereEnabled { get; set; }
    public Dictionary<long, IEnumerable<string>> FileCategories { get; set; } = new Dictionary<long, IEnumerable<string>>();
    public List<DataCategorySettingModel> DataCategories { get; set; } = new List<DataCategorySettingModel>();
    public List<ContentDefinitionSettingModel> ContentDefinitions { get; set; } = new List<ContentDefinitionSettingModel>();
    public List<DataClassificationSettingModel> DataClassifications { get; set; } = new List<DataClassificationSettingModel>();
    /// <summary>
    /// Holds only tag GUIDs, not tag details, and the List does not reject duplicates.
    /// </summary>
    public List<Guid> UserClassificationTags { get; set; } = new List<Guid>();
}
