/*
 * Sorts agent task statuses into four lifecycle groups (waiting, running, finished and failed),
 * kept as shared read-only lists, and adds an IsRunning check for a single status.
 */
using System.Collections.Generic;

namespace Quarevio.Server.Definitions
{
    public static class AgentTaskStatusExtensions
    {
        /// <summary>
        /// Unknown counts as not yet started rather than as failed.
        /// </summary>
        public static readonly IReadOnlyList<AgentTaskStatus> WaitingForStartStates = new[]
        {
            AgentTaskStatus.Unknown,
            AgentTaskStatus.Init
        };

        public static readonly IReadOnlyList<AgentTaskStatus> RunningStates = new[]
        {
            AgentTaskStatus.Running,
            AgentTaskStatus.Disabled,
            AgentTaskStatus.Finishing
        };

        public static readonly IReadOnlyList<AgentTaskStatus> FinishedStates = new[]
        {
            AgentTaskStatus.Finished,
            AgentTaskStatus.FinishedPartial
        };

        public static readonly IReadOnlyList<AgentTaskStatus> FailedStates = new[]
        {
            AgentTaskStatus.FailedCheck,
            AgentTaskStatus.FailedCompress,
            AgentTaskStatus.FailedUpload,
            AgentTaskStatus.FailedUnknown,
            AgentTaskStatus.FailedTooLarge,
            AgentTaskStatus.FailedShadowCopyNotFound
        };

        /// <summary>
        /// Returns true for the same three statuses listed in RunningStates, so Disabled counts as
        /// running; any other status, such as Finished or FailedUpload, gives false. A new running
        /// status must be added in both places.
        /// </summary>
        public static bool IsRunning(this AgentTaskStatus status)
        {
            return status switch
            {
                AgentTaskStatus.Running => true,
                AgentTaskStatus.Disabled => true,
                AgentTaskStatus.Finishing => true,
                _ => false
            };
        }
    }
}
