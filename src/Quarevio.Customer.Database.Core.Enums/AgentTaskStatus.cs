namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Represents a status of an agent task.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum AgentTaskStatus
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Status representing the initialization of the process.
        /// </summary>
        Init = 1,
        /// <summary>
        /// The process is running.
        /// </summary>
        Running = 2,
        /// <summary>
        /// The process is disabled.
        /// </summary>
        Disabled = 3,
        /// <summary>
        /// The process is finishing.
        /// </summary>
        Finishing = 999,
        /// <summary>
        /// The task is finished.
        /// </summary>
        Finished = 1000,
        /// <summary>
        /// The task is finished with failure (eg. file can't be uploaded).
        /// </summary>
        FailedCheck = 1001,
        /// <summary>
        /// The task is finished with failure (eg. file can't be compressed).
        /// </summary>
        FailedCompress = 1002,
        /// <summary>
        /// The task is finished with failure (eg. file can't be uploaded).
        /// </summary>
        FailedUpload = 1003,
        /// <summary>
        /// The task is finished, but with some non-fatal errors.
        /// </summary>
        FinishedPartial = 1004,
        /// <summary>
        /// The task is finished with unknown failure.
        /// </summary>
        FailedUnknown = 1005,
        /// <summary>
        /// The task is finished with failure that the data are too big.
        /// </summary>
        FailedTooLarge = 1006,
        /// <summary>
        /// The process failed because a necessary shadow copy was not found
        /// </summary>
        FailedShadowCopyNotFound = 1007
    }
}
