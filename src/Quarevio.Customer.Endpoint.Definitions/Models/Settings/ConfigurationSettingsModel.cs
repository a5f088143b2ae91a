namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

/// <summary>
/// All three durations are required, so an object initializer must set each of them. They are
/// unsigned, so they cannot be negative.
/// </summary>
public class ConfigurationSettingsModel
{
    /// <summary>
    /// Validity time of settings. Only when this time passes may be settings transferred between devices (with the fallback setting the validity to depend only on the TTL)
    /// </summary>
    public required ulong ValidityTimeInSeconds { get; set; }
    /// <summary>
    /// How long client should hold settings in its cache and might skip repetitive unnecessary `ping`-back
    /// </summary>
    public required ulong FreshnessTimeInSeconds { get; set; }
    /// <summary>
    /// Debauch bugged clients by forcing them to hold the same settings twice in a row and drop the received ones
    /// </summary>
    public required ulong RecomputeBlockTimeInSeconds { get; set; }
}
