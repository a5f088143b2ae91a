/*
 * Wraps a SemaphoreSlim wait in a disposable scope, so a using block releases the slot it claimed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Core.Concurrency;

public sealed class LockScope(SemaphoreSlim semaphore) : IDisposable
{
    private readonly SemaphoreSlim _semaphore = semaphore;

    public void Dispose()
    {
        _semaphore.Release();
    }
}

public static class SemaphoreSlimExtensions
{
    // This version respects the cancellation token and creates appropriate scope.
    public static async Task<LockScope> ClaimAsync(this SemaphoreSlim s, CancellationToken cancellationToken = default)
    {
        // If the token is cancelled, this wait throws and no scope is created, so nothing is
        // released.
        await s.WaitAsync(cancellationToken);

        return new LockScope(s);
    }
}
