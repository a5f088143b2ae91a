namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Values are implicit and follow declaration order, so inserting or reordering members changes
    /// the stored numbers of every later status.
    /// </summary>
    public enum AgentTaskStatus
    {
        Unknown,
        Init,
        Running,
        Disabled,
        Finishing,
        Finished,
        FinishedPartial,
        PartiallyFailedSomeFoldersProcessed,
        FailedCheck,
        FailedCompress,
        FailedUpload,
        FailedUnknown,
        FailedTooLarge,
        FailedShadowCopyNotFound,
        Retry,
        RetryLimitReached
    }
}
