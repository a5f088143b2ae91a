using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class SettingsTimestampedModel<T>
{
    public DateTime Timestamp { get; set; }
    // Effectively should only have length of legacy and FGT, but just in case allow to describe more
    public IEnumerable<SettingsPolicyMappingModel> PolicyMappings { get; set; }
    public T Setting { get; set; }

    /// <summary>
    /// There is no parameterless constructor. The mappings sequence is kept as passed, so a lazy
    /// query runs again on each enumeration.
    /// </summary>
    public SettingsTimestampedModel(DateTime timestamp, IEnumerable<SettingsPolicyMappingModel> policyMappings, T setting)
    {
        Timestamp = timestamp;
        PolicyMappings = policyMappings;
        Setting = setting;
    }
}
