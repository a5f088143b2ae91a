namespace Quarevio.Customer.Database.Core.Enums {

    /// <summary>
    /// Represents the type of a task that Agent can execute. 
    /// </summary>
    public enum AgentTaskType
    {
        /// <summary>
        /// The task is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The task is to create the debug collecting process.
        /// </summary>
        DebugCollecting = 1,
        
        /// <summary>
        /// The task is to create the debug collecting server process.
        /// </summary>
        DebugCollectingServer = 2,
        
        /// <summary>
        /// The task is to create the debug collecting server process.
        /// </summary>
        DebugCollectingInstallAuto = 3,

        /// <summary>
        /// The task is to create the LocalDb deletion process.
        /// </summary>
        /// <remarks>The endpoint is stopped for the time of the deletion.</remarks>
        /// <see cref="LocalDbDeletion.EndpointDatabaseDirectoryName">Name of the subdirectory in AddData subdirectory</see>
        LocalDbDeletion = 4,
        
        /// <summary>
        /// The task is to create the debug collecting automated process.
        /// </summary>
        DebugCollectingAuto = 5,

        /// <summary>
        /// The task is to create the file collecting process
        /// </summary>
        FileCollecting = 6,

        /// <summary>
        /// The task is to create the ShadowCopy collecting process
        /// </summary>
        ShadowCopyCollecting = 7,
    }
}
