/*
 * Creates ITimer instances through overloads shaped like the System.Threading.Timer constructors:
 * a callback alone, or a callback with state, due time and period given as TimeSpan, int, uint or
 * long.
 */
using System;
using System.Threading;

namespace Quarevio.Utility.Time
{
    public interface ITimerFactory
    {
        ITimer Create(TimerCallback callback);
        ITimer Create(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period);
        ITimer Create(TimerCallback callback, object state, int dueTime, int period);
        ITimer Create(TimerCallback callback, object state, uint dueTime, uint period);
        ITimer Create(TimerCallback callback, object state, long dueTime, long period);
    }
}
