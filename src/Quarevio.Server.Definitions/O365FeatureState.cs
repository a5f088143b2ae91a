namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Current state of an O365 feature
    /// </summary>
    public enum O365FeatureState
    {
        /// <summary>
        /// Inactive is first, so a default value of this type reads as Inactive.
        /// </summary>
        Inactive,
        Active,
        WaitingForRecords
    }
}
