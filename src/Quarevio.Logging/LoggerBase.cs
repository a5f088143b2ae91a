/*
 * Derived loggers supply the level check and both Log overloads. The helpers here fill in the
 * level, a duration of -1, and the caller's file, member and line through caller-info attributes.
 * Logger.Instance holds whichever logger is installed and stays null until something sets it.
 */
using System.Runtime.CompilerServices;

namespace Quarevio.Logging
{
    /// <summary>
    /// The logging core every logger derives from; levels below MinLevel never pass.
    /// </summary>
    public abstract class LoggerBase
    {
        protected LoggerBase()
            : this(Definitions.Logging.LogLevel.Verbose)
        {
        }

        /// <summary>
        /// MinLevel is fixed for the logger's lifetime; the parameterless constructor passes
        /// Verbose.
        /// </summary>
        protected LoggerBase(Definitions.Logging.LogLevel minLevel)
        {
            MinLevel = minLevel;
        }

        public Definitions.Logging.LogLevel MinLevel { get; }

        public abstract bool CheckLevel(Definitions.Logging.LogLevel level);

        public bool LevelPassed(Definitions.Logging.LogLevel level)
        {
            // Both gates must agree, and MinLevel is compared first, so a level below it never
            // reaches the derived CheckLevel.
            return level >= MinLevel && CheckLevel(level);
        }

        public abstract void Log(Definitions.Logging.LogLevel level, string text, Exception exception, long duration, string file, string member, int line);

        public abstract void Log(Definitions.Logging.LogLevel level, Definitions.Logging.DebugModule module, string text, Exception exception, long duration, string file, string member, int line);

        public abstract void Trace(Definitions.Logging.AutomationEvent trace, string traceXml);

        public void Information(string text, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Log(Definitions.Logging.LogLevel.Info, text, null, -1, file, member, line);
        }

        public void Error(Exception exception, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            // An empty string, not null, goes along with the exception as the text.
            Log(Definitions.Logging.LogLevel.Error, string.Empty, exception, -1, file, member, line);
        }

        public void Error(Definitions.Logging.DebugModule module, string text, Exception exception, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            Log(Definitions.Logging.LogLevel.Error, module, text, exception, -1, file, member, line);
        }
    }

    /// <summary>
    /// The process-wide logger that the parts install and call.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Nothing here checks for null, so code that reads Instance before a logger is installed
        /// gets null.
        /// </summary>
        public static LoggerBase Instance { get; set; }
    }
}
