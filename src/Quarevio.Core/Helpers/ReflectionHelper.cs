/*
 * Returns the assembly name of the method in the outermost frame of the current thread's stack, or
 * empty when it cannot be resolved.
 */
using System.Diagnostics;

namespace Quarevio.Core.Helpers;
public static class ReflectionHelper
{
    public static string GetMainCallerAssemblyName()
    {
        var trace = new StackTrace();
        var mainFrame = trace.GetFrame(trace.FrameCount - 1);
        return mainFrame?.GetMethod()?.DeclaringType?.Assembly.GetName().Name ?? string.Empty;
    }
}
