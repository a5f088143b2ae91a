/*
 * Awaits a process's exit without blocking by completing a TaskCompletionSource from the Exited
 * event, with optional cancellation.
 */
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Utility.Extensions
{
    public static class ProcessExtensions
    {
        public static async Task WaitForExitAsync(this Process process, CancellationToken cancellationToken = default)
        {
            var tcs = new TaskCompletionSource<bool>();

            void process_Exited(object? sender, System.EventArgs e)
            {
                tcs.TrySetResult(true);
            }

            // Exited is raised only when EnableRaisingEvents is true.
            process.EnableRaisingEvents = true;
            process.Exited += process_Exited;

            try
            {
                // Checking after subscribing catches a process that has already exited, and the
                // handler catches one that exits later.
                if (process.HasExited)
                {
                    return;
                }

                // Cancellation marks the task cancelled, so the await throws
                // TaskCanceledException.
                using (cancellationToken.Register(() => tcs.TrySetCanceled()))
                {
                    await tcs.Task;
                }
            }
            finally
            {
                process.Exited -= process_Exited;
            }
        }
    }
}
