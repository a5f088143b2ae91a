/*
 * Carries a smart classification model as an id and a serialized string, plus its smart tags and
 * its cluster-to-tag mappings; the string and both lists start empty.
 */
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class SmartClassificationSettingsModel
{
    public Guid ModelId { get; set; }
    public string SerializedModel { get; set; } = string.Empty;
    public List<SmartTagModel> SmartTags { get; set; } = new List<SmartTagModel>();
    public List<ClusterMappingModel> ClusterMappings { get; set; } = new List<ClusterMappingModel>();
}
