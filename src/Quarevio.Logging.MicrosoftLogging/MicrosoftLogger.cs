/*
 * Adapts Microsoft.Extensions.Logging calls onto the shared Logger.Instance. Each call is checked
 * against that logger's level filter, and the message is built with the caller's formatter. A
 * duration is pulled from structured state before the entry is forwarded. GetLogLevel translates
 * levels for both IsEnabled and Log, and scopes are not tracked. The category name given at
 * construction is the only per-instance state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace Quarevio.Logging.MicrosoftLogging
{
    using EventId = Microsoft.Extensions.Logging.EventId;
    using ILogger = Microsoft.Extensions.Logging.ILogger;
    using LogLevel = Microsoft.Extensions.Logging.LogLevel;
    using DefinitionsLogLevel = Quarevio.Definitions.Logging.LogLevel;
    public class MicrosoftLogger : ILogger
    {
        private const string Duration = "duration";

        public MicrosoftLogger(string categoryName)
        {
            _categoryName = categoryName;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            // Every scope gets the same do-nothing instance, so scope state is dropped and
            // disposing it has no effect.
            return NullScope.Instance;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return Logger.Instance.LevelPassed(GetLogLevel(logLevel));
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // The level check runs before the formatter null check, so a disabled level returns
            // without throwing even when formatter is null.
            if (!IsEnabled(logLevel))
            {
                return;
            }

            if (formatter == null)
            {
                throw new ArgumentNullException(nameof(formatter));
            }

            // Missing values become fixed defaults: -1 when no duration is found, and "<unknown>"
            // for a null category or event name.
            Logger.Instance.Log(
                GetLogLevel(logLevel),
                formatter(state, exception),
                exception,
                GetDuration(state) ?? -1,
                _categoryName ?? "<unknown>",
                eventId.Name ?? "<unknown>",
                eventId.Id);
        }

        internal class NullScope : IDisposable
        {
            public static NullScope Instance { get; } = new NullScope();

            private NullScope()
            {
            }

            public void Dispose()
            {
            }
        }

        private static long? GetDuration<TState>(TState state)
        {
            // Structured message templates pass state as a key/value list; any other state type
            // yields no duration.
            var stateValues = state as IReadOnlyList<KeyValuePair<string, object>>;
            if (stateValues == null)
            {
                return null;
            }

            // SingleOrDefault throws if more than one key matches "duration" ignoring case, for
            // example when both "Duration" and "duration" are present.
            var durationValue = stateValues
                .Where(x => string.Compare(x.Key, Duration, StringComparison.InvariantCultureIgnoreCase) == 0)
                .Select(x => x.Value)
                .SingleOrDefault();

            if (durationValue == null)
            {
                return null;
            }

            if (durationValue is TimeSpan timeSpan)
            {
                // The cast truncates fractional milliseconds, so a TimeSpan of 1.9 ms becomes 1.
                return (long) timeSpan.TotalMilliseconds;
            }

            if (durationValue is long value)
            {
                return value;
            }

            if (durationValue is int numberValue)
            {
                return numberValue;
            }

            // Other value types, such as double or string, give no duration rather than being
            // converted.
            return null;
        }

        private static DefinitionsLogLevel GetLogLevel(LogLevel logLevel)
        {
            switch (logLevel)
            {
                case Microsoft.Extensions.Logging.LogLevel.Trace:
                    return DefinitionsLogLevel.TRACE;
                case Microsoft.Extensions.Logging.LogLevel.Debug:
                    return DefinitionsLogLevel.DEBUG;
                case Microsoft.Extensions.Logging.LogLevel.Information:
                    return DefinitionsLogLevel.INFORMATION;
                case Microsoft.Extensions.Logging.LogLevel.Warning:
                    return DefinitionsLogLevel.WARNING;
                case Microsoft.Extensions.Logging.LogLevel.Error:
                    return DefinitionsLogLevel.ERROR;
                case Microsoft.Extensions.Logging.LogLevel.Critical:
                    return DefinitionsLogLevel.CRITICAL;
                case Microsoft.Extensions.Logging.LogLevel.None:
                    return DefinitionsLogLevel.NONE;
                default:
                    // Any value outside the seven named levels throws instead of being mapped.
                    throw new ArgumentOutOfRangeException(nameof(logLevel), $"logLevel={logLevel}");
            }
        }

        private readonly string _categoryName;
    }
}
