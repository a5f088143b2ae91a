/*
 * A disposable timer contract that mirrors the Change overloads and Dispose(WaitHandle) of
 * System.Threading.Timer, each returning a bool.
 */
using System;
using System.Threading;

namespace Quarevio.Utility.Time
{
    public interface ITimer : IDisposable
    {
        bool Change(int dueTime, int period);
        bool Change(TimeSpan dueTime, TimeSpan period);
        bool Change(uint dueTime, uint period);
        bool Change(long dueTime, long period);

        bool Dispose(WaitHandle notifyObject);
    }
}
