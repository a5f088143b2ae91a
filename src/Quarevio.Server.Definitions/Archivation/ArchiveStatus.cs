namespace Quarevio.Server.Definitions.Archivation
{
    /// <summary>
    /// Members have no explicit values, so each takes its declaration position; new states go at
    /// the end so existing numeric values keep their meaning.
    /// </summary>
    public enum ArchiveStatus
    {
        /// <summary>
        /// The index is being built for first time.
        /// </summary>
        Initializing,
        /// <summary>
        /// The new archive is being created.
        /// </summary>
        Updating,
        /// <summary>
        /// The archive is up-to-date to the last accessed day.
        /// </summary>
        Ready,
        /// <summary>
        /// The archive is behind and it's being updated.
        /// </summary>
        Outdated,
        /// <summary>
        /// The archive is not accessible (bad path, network, permissions...).
        /// </summary>
        NotAccessible,
        /// <summary>
        /// The archive is invalid (data corruption, failure...).
        /// </summary>
        Failed,
        /// <summary>
        /// The Creation states come after Failed and continue the numbering from there.
        /// </summary>
        CreationScheduled,
        CreationPublishing,
        CreationRunning,
        CreationFailed
    }
}
