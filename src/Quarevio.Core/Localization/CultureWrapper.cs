/*
 * Runs a delegate with the current thread's culture and UI culture switched to a given culture,
 * then puts the prior culture back in a finally block even when the delegate throws. Four
 * overloads cover actions, value-returning functions and their async forms. Each one reads the old
 * culture first, then calls SetThreadCulture, which is the only place the thread's cultures are
 * changed.
 */
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Core.Localization;

public static class CultureWrapper
{
    public static void Execute(CultureInfo culture, Action methodCall)
    {
        // The restore uses the thread's culture from before the call.
        CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
        SetThreadCulture(culture);
        try
        {
            // Example: with culture de-DE, 1.5.ToString() inside the delegate gives "1,5", and
            // after return the caller's formatting applies again.
            methodCall.Invoke();
        }
        finally
        {
            SetThreadCulture(oldCulture);
        }
    }
    
    public static T Execute<T>(CultureInfo culture, Func<T> methodCall)
    {
        CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
        SetThreadCulture(culture);
        try
        {
            return methodCall.Invoke();
        }
        finally
        {
            SetThreadCulture(oldCulture);
        }
    }

    public static async Task ExecuteAsync(CultureInfo culture, Func<Task> methodCall)
    {
        CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
        try
        {
            SetThreadCulture(culture);
            // The culture is restored after the awaited task completes, not when it first yields.
            await methodCall.Invoke();
        }
        finally
        {
            SetThreadCulture(currentCulture);
        }
    }

    public static async Task<T> ExecuteAsync<T>(CultureInfo culture, Func<Task<T>> methodCall)
    {
        CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
        SetThreadCulture(culture);
        try
        {
            return await methodCall.Invoke();
        }
        finally
        {
            SetThreadCulture(currentCulture);
        }
    }

    private static void SetThreadCulture(CultureInfo cultureInfo)
    {
        // Only the calling flow: the process-wide defaults stay, so concurrent calls keep their own.
        Thread.CurrentThread.CurrentCulture = cultureInfo;
        Thread.CurrentThread.CurrentUICulture = cultureInfo;
    }
}
