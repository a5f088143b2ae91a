using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Quarevio.Customer.Database.Core.Enums {
    /// <summary>
    /// Set of Agent process statuses.
    /// </summary>
    public static class AgentTaskStatusExtensions
    {
        /// <summary>
        /// Statuses in which task is waiting to start
        /// </summary>
        public static readonly IReadOnlyList<AgentTaskStatus> WaitingForStartStates = new AgentTaskStatus[]
        {
            AgentTaskStatus.Unknown,
            AgentTaskStatus.Init       
        };

        /// <summary>
        /// States in which task is running
        /// </summary>
        public static readonly IReadOnlyList<AgentTaskStatus>  RunningStates = new AgentTaskStatus[]
        {
            AgentTaskStatus.Running,
            AgentTaskStatus.Disabled,
            AgentTaskStatus.Finishing
        };

        /// <summary>
        /// States in which task is finished (without errors)
        /// </summary>
        public static readonly IReadOnlyList<AgentTaskStatus> FinishedStates = new AgentTaskStatus[]
        {
            AgentTaskStatus.Finished,
            AgentTaskStatus.FinishedPartial
        };
        
        /// <summary>  
        /// States in which task is finished with errors
        /// </summary>
        public static readonly IReadOnlyList<AgentTaskStatus>  FailedStates = new AgentTaskStatus[]
        {
            AgentTaskStatus.FailedCheck,
            AgentTaskStatus.FailedCompress,
            AgentTaskStatus.FailedUpload,
            AgentTaskStatus.FailedUnknown,
            AgentTaskStatus.FailedTooLarge,
            AgentTaskStatus.FailedShadowCopyNotFound
        };

        /// <summary>
        /// Task has some of running states
        /// </summary>
        public static bool IsRunning(this AgentTaskStatus status)
        {
            // A linear search over three items; Finishing counts as running, and so does Disabled.
            return RunningStates.Contains(status);
        }
    }
}
