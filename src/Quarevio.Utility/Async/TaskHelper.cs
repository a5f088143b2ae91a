/*
 * Starts work on the thread pool without awaiting it and sends any failure to a caller handler or,
 * by default, swallows it. Both FireForget overloads check the delegate, queue it with Task.Run
 * and pass the task to SetHandler. SetHandler attaches a continuation that runs only when the task
 * faults, not when it succeeds or is cancelled, and runs it on the completing thread.
 * CompletedTask supplies a task that has already finished.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Utility.Async
{
    /// <summary>
    /// Asynchronous task helper
    /// </summary>
    public static class TaskHelper
    {
        /// <summary>
        /// Waiting on the faulted task rethrows its exceptions, and catching them here marks them
        /// observed so they are dropped.
        /// </summary>
        private static readonly Action<Task> DefaultErrorContinuation = t =>
        {
            try { t.Wait(); }
            catch { }
        };

        /// <summary>
        /// Task.WhenAll with no tasks returns a task that has already completed.
        /// </summary>
        public static Task CompletedTask => Task.WhenAll();

        public static void FireForget(Action action, Action<Exception> handler = null)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            SetHandler(Task.Run(action), handler);
        }

        public static void FireForget(Func<Task> action, Action<Exception> handler = null)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            SetHandler(Task.Run(action), handler);
        }

        private static void SetHandler(Task task, Action<Exception> handler = null)
        {
            if (handler == null)
            {
                task
                    .ContinueWith(
                        DefaultErrorContinuation,
                        CancellationToken.None,
                        TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
            else
            {
                // t.Exception is an AggregateException, and the handler receives its base
                // exception instead of the wrapper.
                task
                    .ContinueWith(t => handler(t.Exception.GetBaseException()),
                        CancellationToken.None,
                        TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
                        TaskScheduler.Default);
            }
        }
    }
}
