/*
 * Runs caller-supplied actions and functions, plain or task-returning, and rethrows any exception
 * they raise wrapped in a COMWrapperException. The task overloads block on the task and route
 * through the synchronous overloads, so each failure is wrapped once.
 */
using System;
using System.Threading.Tasks;
using Quarevio.Utility.Exceptions;

namespace Quarevio.Utility.Interop
{
    public static class ComCallHelpers
    {
        public static void Wrap(Action call)
        {
            try
            {
                call();
            }
            catch (Exception ex)
            {
                throw new COMWrapperException(ex);
            }
        }

        public static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                throw new COMWrapperException(ex);
            }
        }

        public static void Wrap(Func<Task> call)
        {
            
            Wrap(() =>
            {
                // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                // AggregateException, so the wrapper receives it directly.
                call().GetAwaiter().GetResult();
            });
        }

        public static T Wrap<T>(Func<Task<T>> call)
        {
            return Wrap(() =>
            {
                var task = call();
                return task.GetAwaiter().GetResult();
            });
        }

    }
}
