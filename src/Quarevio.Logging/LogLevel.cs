/*
 * Severity rises with value, from Verbose at 100 to Disabled at 10000.
 */
namespace Quarevio.Logging
{
    public enum LogLevel
    {
        Verbose = 100,
        Debug = 200,
        Info = 400,
        Warning = 600,
        Error = 800,
        Critical = 1000,
        Important = 1500,
        Disabled = 10000
    }
}
