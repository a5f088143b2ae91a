/*
 * Delays through Task.Delay behind ISleepProvider; a cancelled token ends the wait with
 * TaskCanceledException.
 */
namespace Quarevio.Core;

public class SleepProvider : ISleepProvider
{
    public Task DelayAsync(TimeSpan delay, CancellationToken cancellationToken = default)
    {
        return Task.Delay(delay, cancellationToken);
    }
}
