/*
 * Holds named settings as name-object pairs; a new pair starts with an empty name and a plain
 * placeholder object.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class SimpleSettingsPair
{
    public string Name { get; set; } = string.Empty;
    public object Value { get; set; } = new object();
}

public class SimpleSettingsModel
{
    public List<SimpleSettingsPair> SettingsPairs { get; set; } = new List<SimpleSettingsPair>();
}
