/*
 * Reads the system clock: Now in the local offset, and UtcNow with an offset of zero.
 */
namespace Quarevio.Core;

public class TimeProvider : ITimeProvider
{
    public DateTimeOffset Now => DateTimeOffset.Now;

    public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
}
