namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

/// <summary>
/// Describes a single attempt of a settings retrieval operation.
/// </summary>
public readonly struct SettingsAttempt
{
    /// <summary>
    /// A plain value struct; the default instance has AttemptId 0, which no runner shown here
    /// produces.
    /// </summary>
    public SettingsAttempt(int attemptId, bool isLastAttempt, long totalWaitMilliseconds)
    {
        AttemptId = attemptId;
        IsLastAttempt = isLastAttempt;
        TotalWaitMilliseconds = totalWaitMilliseconds;
    }

    /// <summary>
    /// 1-based identifier of the attempt, unique within a single retrieval operation.
    /// </summary>
    public int AttemptId { get; }

    /// <summary>
    /// Indicates that the hard wait limit has been reached and no further retries will be performed.
    /// The callee should give the current attempt the most lenient timeout as it is the last chance
    /// to receive the settings.
    /// </summary>
    public bool IsLastAttempt { get; }

    /// <summary>
    /// Total number of milliseconds spent sleeping between attempts by previous attempts.
    /// </summary>
    public long TotalWaitMilliseconds { get; }
}
