/*
 * Reads debug log entries and trace records from the native library through a reader handle and
 * turns them into managed structs. Each Read call gets a native array pointer and a count. It
 * converts every raw entry, whose main text is a pointer plus a character length, into a struct
 * that holds ordinary strings. A finally block then returns the buffer to the native side. The
 * handle lives from construction until Delete.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quarevio.Definitions.Logging;
using Quarevio.Utility;
using Quarevio.Utility.Extensions;
using Quarevio.Utility.Interop;

namespace Quarevio.STEventConnectorManaged
{
    public class STDebugReader
    {
        /// <summary>
        /// Field order and types mirror the native record so sequential marshalling lines up; the
        /// UTF-16 string fields are marshalled automatically, while the log body arrives as a raw
        /// pointer and length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DEBUG_LOG_RAW
        {
            public uint dwLogID;
            public LogLevel eLevel;
            public DebugModule eModule;
            public SYSTEMTIME sDateTime;
            public uint dwRefLogID;
            public uint dwDuration;
            public uint dwProcessID;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszProcessName;
            public uint dwThreadID;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszFileName;
            public uint dwLine;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszFunction;
            /// <summary>
            /// These two fields close the layout in this order: the character count, then the
            /// pointer to the log text.
            /// </summary>
            private int dwLogSize;
            private nint pLog;

            /// <summary>
            /// Reads dwLogSize UTF-16 characters from pLog, so the text need not be
            /// null-terminated; this must happen before the native buffer is freed.
            /// </summary>
            public string GetLog()
            {
                return Marshal.PtrToStringUni(pLog, dwLogSize);
            }
        }

        /// <summary>
        /// Managed copy of DEBUG_LOG_RAW with the log text already copied into a string, so it
        /// stays valid after the native buffer is released.
        /// </summary>
        public struct DEBUG_LOG
        {
            public uint dwLogID;
            public LogLevel eLevel;
            public DebugModule eModule;
            public SYSTEMTIME sDateTime;
            public uint dwRefLogID;
            public uint dwDuration;
            public uint dwProcessID;
            public string pszProcessName;
            public uint dwThreadID;
            public string pszFileName;
            public uint dwLine;
            public string pszFunction;
            public string pszLog;

            public string GetLevelReadable()
            {
                return this.eLevel.EnumDescription();
            }

            public string GetModuleReadable()
            {
                return this.eModule.EnumDescription();
            }

            public string GetLog()
            {
                return this.pszLog;
            }
        }

        /// <summary>
        /// Public result type for traces; it shares the first eight fields with DEBUG_TRACE_RAW but
        /// holds the XML as a plain string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEBUG_TRACE
        {
            public uint dwLogID;
            public AutomationEvent eType;
            public SYSTEMTIME sDateTime;
            public uint dwProcessID;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszProcessName;
            public uint dwThreadID;
            public uint lParam;
            public uint wParam;
            public string pszXml;

            public string GetTypeReadable()
            {
                return eType.EnumDescription();
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DEBUG_TRACE_RAW
        {
            public uint dwLogID;
            public AutomationEvent eType;
            public SYSTEMTIME sDateTime;
            public uint dwProcessID;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszProcessName;
            public uint dwThreadID;
            public uint lParam;
            public uint wParam;
            /// <summary>
            /// Length in characters of the XML text at pXml, read by GetXml.
            /// </summary>
            private int dwXmlSize;
            private nint pXml;

            public string GetXml()
            {
                return Marshal.PtrToStringUni(pXml, dwXmlSize);
            }
        }

        private nint _debugReader;

        public STDebugReader()
        {
            this._debugReader = STEventConnector_managed_wrapper.CSTDebugReader_new();
        }

        /// <summary>
        /// Copies every field and builds the log text through GetLog; it serves as the ConvertAll
        /// callback in ReadDebugLogs.
        /// </summary>
        private static DEBUG_LOG DebugLogConvert(DEBUG_LOG_RAW debugLogIntr)
        {
            return new DEBUG_LOG()
            {
                dwLogID = debugLogIntr.dwLogID,
                eLevel = debugLogIntr.eLevel,
                eModule = debugLogIntr.eModule,
                sDateTime = debugLogIntr.sDateTime,
                dwRefLogID = debugLogIntr.dwRefLogID,
                dwDuration = debugLogIntr.dwDuration,
                dwProcessID = debugLogIntr.dwProcessID,
                pszProcessName = debugLogIntr.pszProcessName,
                dwThreadID = debugLogIntr.dwThreadID,
                pszFileName = debugLogIntr.pszFileName,
                dwLine = debugLogIntr.dwLine,
                pszFunction = debugLogIntr.pszFunction,
                pszLog = debugLogIntr.GetLog()
            };
        }

        public List<DEBUG_LOG> ReadDebugLogs(uint timeout)
        {
            var logsPtr = IntPtr.Zero;
            uint logCount = 0;
            try
            {
                // A failing HRESULT from the native read is raised as an exception; the finally
                // block below still runs and frees whatever pointer and count were returned.
                Marshal.ThrowExceptionForHR(STEventConnector_managed_wrapper.CSTDebugReader_ReadDebugLogs(_debugReader, timeout, out logCount, out logsPtr));
                // The return value is fully built, including the copied strings, before the
                // finally block frees the native array, so the returned list holds no references
                // into it.
                return Marshalling.MarshalStructPtrArrayToList<DEBUG_LOG_RAW>(logsPtr, logCount).ConvertAll(DebugLogConvert);
            }
            finally
            {
                STEventConnector_managed_wrapper.CSTDebugReader_FreeDebugLogs(_debugReader, logCount, logsPtr);
            }
        }

        private static DEBUG_TRACE TraceConvert(DEBUG_TRACE_RAW rawTrace)
        {
            return new DEBUG_TRACE()
            {
                dwLogID = rawTrace.dwLogID,
                eType = rawTrace.eType,
                sDateTime = rawTrace.sDateTime,
                dwProcessID = rawTrace.dwProcessID,
                pszProcessName = rawTrace.pszProcessName,
                dwThreadID = rawTrace.dwThreadID,
                lParam = rawTrace.lParam,
                wParam = rawTrace.wParam,
                pszXml = rawTrace.GetXml()
            };
        }

        public List<DEBUG_TRACE> ReadDebugTraces(uint timeout)
        {
            var tracesPtr = IntPtr.Zero;
            uint traceCount = 0;
            try
            {
                Marshal.ThrowExceptionForHR(STEventConnector_managed_wrapper.CSTDebugReader_ReadDebugTraces(_debugReader, timeout, out traceCount, out tracesPtr));
                return Marshalling.MarshalStructPtrArrayToList<DEBUG_TRACE_RAW>(tracesPtr, traceCount).ConvertAll(TraceConvert);
            }
            finally
            {
                // Freeing happens on success and on failure, with the same count and pointer the
                // read produced.
                STEventConnector_managed_wrapper.CSTDebugReader_FreeDebugTraces(_debugReader, traceCount, tracesPtr);
            }
        }

        /// <summary>
        /// The handle field is not reset, so this should be the last call on the instance.
        /// </summary>
        public void Delete()
        {
            STEventConnector_managed_wrapper.CSTDebugReader_delete(_debugReader);
        }
    }
}
