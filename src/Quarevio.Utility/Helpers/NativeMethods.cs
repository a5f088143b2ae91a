/*
 * Declares the native calls and constants for querying the Windows version. RtlGetVersion fills an
 * OSVERSIONINFOEX, and IsOS, bound to shlwapi by ordinal 437 rather than by name, tests an OS
 * kind.
 */
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Helpers
{
    /// <summary>
    /// The Windows version queries OsHelper makes.
    /// </summary>
    internal static class NativeMethods
    {
        public const int OS_ANYSERVER = 29;
        public const int VER_SUITE_TERMINAL = 0x0010;
        public const int VER_SUITE_SINGLEUSERTS = 0x0100;

        /// <summary>
        /// The sequential Unicode layout must match the native structure field for field. Callers
        /// must set OSVersionInfoSize to the marshaled size of this struct before calling
        /// RtlGetVersion.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OSVERSIONINFOEX
        {
            public const int W11_PRODUCT_BUILD_MINIMUM = 22000;
            public const int WS19_BUILD = 17763;

            public int OSVersionInfoSize;
            public int MajorVersion;
            public int MinorVersion;
            public int BuildNumber;
            public int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string CSDVersion;
            public ushort ServicePackMajor;
            public ushort ServicePackMinor;
            public short SuiteMask;
            public byte ProductType;
            public byte Reserved;
        }

        /// <summary>
        /// The return value is an NTSTATUS, which is zero on success.
        /// </summary>
        [DllImport("ntdll.dll", SetLastError = true)]
        public static extern int RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

        [DllImport("shlwapi.dll", SetLastError = true, EntryPoint = "#437")]
        public static extern bool IsOS(int os);
    }
}
