/*
 * Checks status helper rules for agent tasks, install states and operating system versions. The
 * server task status is tested over every enum member, via generated theory data. The database
 * task status, install states and OS versions are tested through chosen rows.
 */
using Quarevio.Customer.Database.Core.Extensions;
using Quarevio.Server.Definitions;
using DbEnums = Quarevio.Customer.Database.Core.Enums;

namespace Quarevio.Tests.Definitions;

public class StatusHelperTests
{
    /// <summary>
    /// Builds one theory row per AgentTaskStatus member, so a newly added status is tested
    /// automatically.
    /// </summary>
    public static TheoryData<AgentTaskStatus> AllTaskStatuses()
    {
        var data = new TheoryData<AgentTaskStatus>();
        foreach (var s in Enum.GetValues<AgentTaskStatus>()) data.Add(s);
        return data;
    }

    [Theory]
    [MemberData(nameof(AllTaskStatuses))]
    public void AgentTaskStatus_BelongsToAtMostOneSet_AndIsRunningMatchesRunningStates(AgentTaskStatus status)
    {
        var sets = new[]
        {
            AgentTaskStatusExtensions.WaitingForStartStates, AgentTaskStatusExtensions.RunningStates,
            AgentTaskStatusExtensions.FinishedStates, AgentTaskStatusExtensions.FailedStates
        };
        // A status may be in none of the four sets, but never in more than one.
        Assert.True(sets.Count(s => s.Contains(status)) <= 1);
        // IsRunning must agree exactly with membership in RunningStates for every status.
        Assert.Equal(AgentTaskStatusExtensions.RunningStates.Contains(status), status.IsRunning());
    }

    [Theory]
    [InlineData(DbEnums.AgentTaskStatus.Disabled, true)]
    [InlineData(DbEnums.AgentTaskStatus.Finishing, true)]
    [InlineData(DbEnums.AgentTaskStatus.Init, false)]
    [InlineData(DbEnums.AgentTaskStatus.Finished, false)]
    public void DatabaseAgentTaskStatus_IsRunning(DbEnums.AgentTaskStatus status, bool running)
    {
        // The database enum counts Disabled and Finishing as running, but Init and Finished as not
        // running.
        Assert.Equal(running, DbEnums.AgentTaskStatusExtensions.IsRunning(status));
    }

    [Theory]
    [InlineData(AgentInstallState.Download, true)]
    [InlineData(AgentInstallState.Enrolled, true)]
    [InlineData(AgentInstallState.Overriden, false)]
    [InlineData(AgentInstallState.Finished, false)]
    public void AgentInstallState_IsActive(AgentInstallState state, bool active)
    {
        // Download and Enrolled count as active, while Overriden and Finished do not.
        Assert.Equal(active, state.IsActive());
    }

    [Theory]
    [InlineData(OperatingSystemVersion.OsWindowsServer2025, true)]
    [InlineData(OperatingSystemVersion.OsMacMojave, false)]
    [InlineData(OperatingSystemVersion.OsMacCatalina, false)]
    [InlineData(OperatingSystemVersion.OsMacTahoe, false)]
    public void OperatingSystemVersion_IsWindowsOrMac(OperatingSystemVersion version, bool windows)
    {
        // For these rows, IsWindows and IsMac are exact opposites: the Windows Server version is
        // Windows, and every macOS release is Mac.
        Assert.Equal(windows, version.IsWindows());
        Assert.Equal(!windows, version.IsMac());
    }
}
