/*
 * Puts the current time, local and UTC, and asynchronous delay behind interfaces that can be
 * injected.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Core;

public interface ISleepProvider
{
    Task DelayAsync(TimeSpan delay, CancellationToken cancellationToken = default);
}

public interface ITimeProvider
{
    DateTimeOffset Now { get; }
    DateTimeOffset UtcNow { get; }
}
