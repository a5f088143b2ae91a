namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Threat level of an activity; ThreatLevelExtensions maps Low, Medium and High to alert types.
    /// </summary>
    public enum ThreatLevel
    {
        Low = 1,
        Medium = 2,
        High = 3
    }
}
