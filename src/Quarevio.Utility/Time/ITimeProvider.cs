/*
 * Abstracts the clock as UtcNow and local Now, both as DateTimeOffset values.
 */
using System;

namespace Quarevio.Utility.Time
{
    public interface ITimeProvider
    {
        DateTimeOffset UtcNow { get; }
        DateTimeOffset Now { get; }
    }
}
