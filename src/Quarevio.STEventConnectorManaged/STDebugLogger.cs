/*
 * Routes logging calls to the native STEventConnector library, and each public entry returns
 * early, or false, when the wrapper reports the platform unsupported. The module-aware Log appends
 * any exception to the text, picks the module, and hands everything to LogInner. LogInner casts
 * level, module, line and duration to the native integer types. The shorter Log overload forwards
 * with the instance's default module, and the instance Trace forwards with zero parameters.
 */
using System;
using System.Runtime.CompilerServices;
using Quarevio.Definitions.Logging;
using Quarevio.Logging;
using Quarevio.Utility;
using Quarevio.Utility.Extensions;
using Quarevio.Utility.Interop;
using AutomationEvent = Quarevio.Definitions.Logging.AutomationEvent;
using DebugModule = Quarevio.Definitions.Logging.DebugModule;
using LogLevel = Quarevio.Definitions.Logging.LogLevel;

namespace Quarevio.STEventConnectorManaged
{
    public class STDebugLogger : LoggerBase
    {
        /// <summary>
        /// Default module used by the module-less Log overload and whenever a caller passes module
        /// -1.
        /// </summary>
        private DebugModule _module;

        public STDebugLogger(LogLevel minLevel, DebugModule module)
            : base(minLevel)
        {
            _module = module;
        }
        public STDebugLogger(DebugModule module)
        {
            _module = module;
        }

        private static void LogInner(
          LogLevel level,
          DebugModule module,
          string text,
          long duration = -1,
          [CallerFilePath] string file = "",
          [CallerMemberName] string member = "",
          [CallerLineNumber] int line = 0)
        {
            if (!STEventConnector_managed_wrapper.IsSupported)
                return;

            // Duration is narrowed to int here; the default of -1 is forwarded unchanged.
            STEventConnector_managed_wrapper.STDebugLog((uint)level, (uint)module, file, (uint)line, member, text, (int)duration);
        }

        public static void Trace(AutomationEvent type, uint lParam, uint wParam, string xml)
        {
            if (!STEventConnector_managed_wrapper.IsSupported)
                return;

            STEventConnector_managed_wrapper.STDebugTrace((uint)type, lParam, wParam, xml);
        }

        /// <summary>
        /// Whether a level passes is decided on the native side; when unsupported, no level passes.
        /// </summary>
        public override bool CheckLevel(LogLevel level)
        {
            if (!STEventConnector_managed_wrapper.IsSupported)
                return false;

            return STEventConnector_managed_wrapper.CheckLogLevel((uint)level);
        }

        public override void Log(
          LogLevel level,
          string text,
          Exception exception,
          long duration,
          string file,
          string member,
          int line)
        {
            if (!STEventConnector_managed_wrapper.IsSupported)
                return;

            this.Log(level, this._module, text, exception, duration, file, member, line);
        }

        public override void Log(
          LogLevel level,
          DebugModule module,
          string text,
          Exception exception,
          long duration,
          string file,
          string member,
          int line)
        {
            if (!STEventConnector_managed_wrapper.IsSupported)
                return;

            // With text "Failed" and an exception, the result is "Failed", a blank line,
            // "Exception:", a newline, then the detailed exception string; with empty or null text
            // only the exception block remains.
            if (exception != null)
            {
                if (!string.IsNullOrEmpty(text))
                    text = text + Environment.NewLine + Environment.NewLine;
                text = text + "Exception:" + Environment.NewLine + exception.ToDetailedString();
            }
            // A module value of -1 acts as a "use my default" marker and is resolved to _module
            // here.
            STDebugLogger.LogInner(level, (int)module == -1 ? this._module : module, text, duration, file, member, line);
        }

        public override void Trace(AutomationEvent trace, string traceXml)
        {
            if (!STEventConnector_managed_wrapper.IsSupported)
                return;

            Trace(trace, 0, 0, traceXml);
        }
    }
}
