namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Represents a state of an agent install process.
    /// </summary>
    /// <remarks>
    ///  This enum must be in sync with AgentInstallState (NET) AgentInstallState with only difference of prefixes.
    /// </remarks>
    public enum AgentInstallState
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Initialization in progress.
        /// </summary>
        Init = Unknown + 1,
        /// <summary>
        /// Waiting for a download to start.
        /// </summary>
        WaitDownload = Init + 1,
        /// <summary>
        /// Download in progress.
        /// </summary>
        Download = WaitDownload  + 1,
        /// <summary>
        /// Waiting until the Quarevio Client is installed.
        /// </summary>
        InstallClient = Download + 1,
        /// <summary>
        /// Waiting until the Quarevio Agent is installed.
        /// </summary>
        InstallAgent = InstallClient + 1,
        /// <summary>
        /// Waiting until the Quarevio Client is uninstalled.
        /// </summary>
        UninstallClient = InstallAgent + 1,
        /// <summary>
        /// Waiting until the Quarevio Agent is uninstalled.
        /// </summary>
        UninstallAgent = UninstallClient + 1,
        /// <summary>
        /// Cleanup is in progress.
        /// </summary>
        Cleanup = UninstallAgent + 1,
        /// <summary>
        /// Waiting for a reboot.
        /// </summary>
        WaitReboot = Cleanup + 1,
        /// <summary>
        /// Reboot is in progress.
        /// </summary>
        Reboot = WaitReboot + 1,
        /// <summary>
        /// Process has finished with some errors.
        /// </summary>
        PartialFinished = Reboot + 1,
        /// <summary>
        /// Waiting until...
        /// </summary>
        WaitOther = PartialFinished + 1,
        /// <summary>
        /// Another install process has been prioritized.
        /// </summary>
        Overriden = 100,

        /// <summary>
        /// Successful finish of process.
        /// </summary>
        Finished = 1000,
        /// <summary>
        /// The process has failed for some unknown reason.
        /// </summary>
        Failed = 1001,
        /// <summary>
        /// The process has failed on initialization.
        /// </summary>
        FailedInit = 1002,
        /// <summary>
        /// The process has failed on downloading.
        /// </summary>
        FailedDownload = 1003,
        /// <summary>
        /// The process has failed on installing Client.
        /// </summary>
        FailedInstallClient = 1004,
        /// <summary>
        /// The process has failed on installing Agent.
        /// </summary>
        FailedInstallAgent = 1005,
        /// <summary>
        /// The process has failed on uninstalling Client.
        /// </summary>
        FailedUninstallClient = 1006,
        /// <summary>
        /// The process has failed on uninstalling Agent;
        /// </summary>
        FailedUninstallAgent = 1007,
        /// <summary>
        /// The process has failed on a reboot.
        /// </summary>
        FailedReboot = 1008,
        /// <summary>
        /// The install process can't start because some conditions (like a specific registry key) are not present.
        /// </summary>
        FailedWaitConditions = 1009,
    }
}
