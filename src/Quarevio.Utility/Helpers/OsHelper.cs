/*
 * Reports the operating system's build number, version, architecture and terminal-server state.
 * GetOSBuild and GetOSVersion choose the Windows or Mac path through RuntimeInformation. The
 * Windows path reads an OSVERSIONINFOEX that RtlGetVersion fills through GetOsVersion, and the Mac
 * path reads Environment.OSVersion. When the native query fails, the build is 0, the version is an
 * unknown value and the terminal-server check returns false.
 */
using System;
using System.Runtime.InteropServices;
using Quarevio.Definitions;
using Quarevio.Utility.Definitions;
using Quarevio.Utility.Interop;
using OsVersion = Quarevio.Definitions.OsVersion;

namespace Quarevio.Utility.Helpers
{
    public static class OsHelper
    {
        internal static bool GetOsVersion(out NativeMethods.OSVERSIONINFOEX osVersionInfo)
        {
            osVersionInfo = new NativeMethods.OSVERSIONINFOEX();
            // The size field has to hold the marshaled size of the structure before the call, and
            // a status of 0 from RtlGetVersion counts as success.
            osVersionInfo.OSVersionInfoSize = Marshal.SizeOf(typeof(NativeMethods.OSVERSIONINFOEX));

            return NativeMethods.RtlGetVersion(ref osVersionInfo) == 0;
        }

        internal static int GetOSBuildWin()
        {
            // Stays 0 when the version query fails.
            int osBuild = 0;
            if (GetOsVersion(out NativeMethods.OSVERSIONINFOEX osInfo))
            {
                osBuild = osInfo.BuildNumber;
            }
            return osBuild;
        }

        internal static int GetOSBuildMac()
        {
            Version version = Environment.OSVersion.Version;
            // Joins the parts without separators, so version 10.15.7 gives "10157" and 13.4.1
            // gives "1341". An unset part, which Version reports as -1, leaves a minus sign inside
            // the string, so Parse fails and the result is 0.
            string stringVersion = $"{version.Major}{version.Minor}{version.Build}";

            int integerVersion;
            try
            {
                integerVersion = Int32.Parse(stringVersion);
            }
            catch (FormatException)
            {
                integerVersion = 0;
            }

            return integerVersion;
        }

        internal static OsVersion GetOSVersionWin()
        {
            // Server detection comes from IsOS before the version query, so even the unknown
            // fallbacks tell a server from a workstation.
            var isServer = NativeMethods.IsOS(NativeMethods.OS_ANYSERVER);

            // Getting OS Setting from Win API
            if (!GetOsVersion(out NativeMethods.OSVERSIONINFOEX osInfo))
            {
                return !isServer ? OsVersion.OsWindowsUnknown : OsVersion.OsWindowsUnknownServer;
            }
            
            // Each branch picks the workstation or server value by isServer, and a major version
            // other than 6 or 10 falls to unknown.
            switch (osInfo.MajorVersion)
            {
                // 6.0 - Win Vista, Win Server 2008
                // 6.1 - Win 7, Win Server 2008R2
                // 6.2 - Win 8, Win Server 2012
                // 6.3 - Win 8.1, Win Server 2012R2
                case 6:
                    switch (osInfo.MinorVersion)
                    {
                        case 0:
                            return !isServer ? OsVersion.OsWindowsVista : OsVersion.OsWindowsServer2008;
                        case 1:
                            return !isServer ? OsVersion.OsWindows7 : OsVersion.OsWindowsServer2008R2;
                        case 2:
                            return !isServer ? OsVersion.OsWindows8 : OsVersion.OsWindowsServer2012;
                        case 3:
                            return !isServer ? OsVersion.OsWindows81 : OsVersion.OsWindowsServer2012R2;
                        default:
                            return !isServer ? OsVersion.OsWindowsUnknown : OsVersion.OsWindowsUnknownServer;
                    }
                
                // 10.0 - W10 / W11 / WSrv2016 / WSrv2019 / WSrv2022
                case 10:
                {
                    if (osInfo.MinorVersion == 0) // Windows 10
                    {
                        if (!isServer)
                        {
                            // Windows 11 keeps major version 10 and minor version 0, so only a
                            // build at or above W11_PRODUCT_BUILD_MINIMUM separates it from
                            // Windows 10.
                            if (osInfo.BuildNumber >= NativeMethods.OSVERSIONINFOEX.W11_PRODUCT_BUILD_MINIMUM)
                                return OsVersion.OsWindows11;

                            return OsVersion.OsWindows10;
                        }
                        else
                        {
                            // The thresholds are tested from the highest down: a build at or above
                            // 20348 gives Server2022, one at or above WS19_BUILD gives Server2019,
                            // and any lower build gives Server2016.
                            if (osInfo.BuildNumber >= 20348)
                                return OsVersion.OsWindowsServer2022;
                            if (osInfo.BuildNumber >= NativeMethods.OSVERSIONINFOEX.WS19_BUILD)
                                return OsVersion.OsWindowsServer2019;
                            else
                                return OsVersion.OsWindowsServer2016;
                        }
                    }
                    else
                    {
                        return !isServer ? OsVersion.OsWindowsUnknown : OsVersion.OsWindowsUnknownServer;
                    }
                }
                default:
                    return !isServer ? OsVersion.OsWindowsUnknown : OsVersion.OsWindowsUnknownServer;
            }
        }

        internal static OsVersion GetOSVersionMac()
        {
            Version version = Environment.OSVersion.Version;
            int majorVersion = version.Major;
            switch (majorVersion)
            {
                // Version 10 needs the minor part, so 10.15 maps to Catalina1015 and 10.16 to
                // BigSur1016. From 11 onward the major number alone decides, so 12.6 gives
                // Monterey1200.
                case 10:
                {
                        switch (version.Minor)
                    {
                        case 15:
                            return OsVersion.OsMacCatalina1015;
                        case 16:
                            return OsVersion.OsMacBigSur1016;
                        default:
                            return OsVersion.OsMacUnknown;
                    }
                }
                case 11:
                    return OsVersion.OsMacBigSur1100;
                case 12:
                    return OsVersion.OsMacMonterey1200;
                case 13:
                    return OsVersion.OsMacVentura1300;
                case 14:
                    return OsVersion.OsMacSonoma1400;
                case 15:
                    return OsVersion.OsMacSequoia1500;
                case 16:
                    return OsVersion.OsMacTahoe1600;
                default:
                    return OsVersion.OsMacUnknown;
            }
        }

        public static int GetOSBuild()
        {
            var isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);

            // Any platform other than Windows takes the Mac path.
            return isWindows ? GetOSBuildWin() : GetOSBuildMac();
        }

        public static OsArchitecture GetOsArchitecture()
        {
            switch (Environment.OSVersion.Platform)
            {
                // Unix and MacOSX both report MacX64 without checking Is64BitOperatingSystem.
                case PlatformID.Unix:
                case PlatformID.MacOSX:
                    return OsArchitecture.MacX64;
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.Win32NT:
                    return Environment.Is64BitOperatingSystem ? OsArchitecture.X64 : OsArchitecture.X86;
                default:
                    return OsArchitecture.Unknown;
            }
        }

        public static OsVersion GetOSVersion()
        {
            var isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            return isWindows ? GetOSVersionWin() : GetOSVersionMac();
        }

        public static bool IsWindowsTerminalServer()
        {
            if (GetOsVersion(out NativeMethods.OSVERSIONINFOEX osVersion))
            {
                // Returns true only when the terminal suite bit is set and the single-user
                // terminal bit is clear.
                return (osVersion.SuiteMask & NativeMethods.VER_SUITE_TERMINAL) > 0 &&
                        (osVersion.SuiteMask & NativeMethods.VER_SUITE_SINGLEUSERTS) == 0;
            }
            return false;
        }
    }
}
