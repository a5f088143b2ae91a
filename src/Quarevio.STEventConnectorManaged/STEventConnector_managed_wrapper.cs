/*
 * Declares the P/Invoke entry points of the STEventConnector native library for logging, reading
 * and the controller, and decides in a static constructor whether that library can be used. Before
 * any member is first used, the constructor preloads the bundled native file for the current OS
 * from the runtimes folder next to the assembly, so that later imports can find it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Quarevio.Definitions.Logging;
using Quarevio.Logging;
using Quarevio.Utility;

namespace Quarevio.STEventConnectorManaged
{
    internal static class STEventConnector_managed_wrapper
    {
        /// <summary>
        /// Written only by the static constructor: it stays true on Windows and macOS even when the
        /// bundled file is missing, and becomes false on every other OS.
        /// </summary>
        public static bool IsSupported;

        /// <summary>
        /// Called only on macOS, to preload the dylib.
        /// </summary>
        [DllImport("libdl.dylib", CharSet = CharSet.Unicode)]
        private static extern nint dlopen(
            [MarshalAs(UnmanagedType.LPStr)] string path, int mode);        

        /// <summary>
        /// Called only on Windows; the module handle it returns is not kept.
        /// </summary>
        [DllImport("kernel32.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPWStr)] string dllToLoad);

        // Logger
        [DllImport("STEventConnector")]
        public static extern void STDebugLog(
          [In] uint nLevel,
          [In] uint nModule,
          [MarshalAs(UnmanagedType.LPWStr), In] string pFileName,
          [In] uint nLine,
          [MarshalAs(UnmanagedType.LPWStr), In] string pFunction,
          [MarshalAs(UnmanagedType.LPWStr), In] string pLog,
          [In] int duration);

        [DllImport("STEventConnector")]
        public static extern bool CheckLogLevel([In] uint nLevel);

        [DllImport("STEventConnector")]
        public static extern void STDebugTrace(
          [In] uint nType,
          [In] uint lParam,
          [In] uint wParam,
          [MarshalAs(UnmanagedType.LPWStr), In] string pXml);

        // Reader
        [DllImport("STEventConnector")]
        public static extern nint CSTDebugReader_new();

        [DllImport("STEventConnector")]
        public static extern int CSTDebugReader_ReadDebugLogs([In] nint pDebugLog, [In] uint timeout, out uint logCount, out nint logs);

        [DllImport("STEventConnector")]
        public static extern void CSTDebugReader_FreeDebugLogs([In] nint pDebugLog, [In] uint logCount, [In] nint logs);

        [DllImport("STEventConnector")]
        public static extern int CSTDebugReader_ReadDebugTraces([In] nint pDebugLog, [In] uint timeout, out uint traceCount, out nint traces);

        [DllImport("STEventConnector")]
        public static extern void CSTDebugReader_FreeDebugTraces([In] nint pDebugLog, [In] uint traceCount, [In] nint traces);

        [DllImport("STEventConnector")]
        public static extern void CSTDebugReader_delete([In] nint instance);

        // Controller
        [DllImport("STEventConnector")]
        public static extern nint CSTDebugController_new();

        [DllImport("STEventConnector")]
        public static extern int CSTDebugController_CopyDatabase([In] nint pDebugController, [MarshalAs(UnmanagedType.LPWStr), In] string pFileTo, [In] ulong nDateTimeFrom);

        [DllImport("STEventConnector")]
        public static extern void CSTDebugController_delete([In] nint instance);

        static STEventConnector_managed_wrapper()
        {
            IsSupported = true;

            // Converting through Uri.LocalPath turns the assembly location into a file-system
            // path, and its folder anchors the runtimes lookup.
            var loc = new Uri(typeof(STEventConnector_managed_wrapper).Assembly.Location).LocalPath;
            string assemblyPath = Path.GetDirectoryName(loc);

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // For a 64-bit process the path becomes the assembly folder plus
                // runtimes/win-x64/native/STEventConnector.dll; otherwise the win-x86 folder is
                // used.
                var runtime = Environment.Is64BitProcess ? "win-x64" : "win-x86";
                var path = Path.Combine(assemblyPath, "runtimes", runtime, "native", "STEventConnector.dll");
                // If the file is absent, nothing is loaded and resolution is left to the default
                // DllImport search.
                if (File.Exists(path))
                {
                    LoadLibrary(path);
                    return;
                }
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                var path = Path.Combine(assemblyPath, "runtimes", "osx", "native", "libSTEventConnector.dylib");
                if (File.Exists(path))
                {
                    // Mode RTLD_LAZY (1); the return value is ignored.
                    dlopen(path, 1);
                    return;
                }
            }
            else
            {
                // Reached on Linux and any other platform that is neither Windows nor macOS; the
                // logger then skips its native calls.
                IsSupported = false;
            }
        }
    }
}
