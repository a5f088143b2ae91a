/*
 * Declares the P/Invoke signature for WinVerifyTrust in wintrust.dll, along with the enums and
 * sequential-layout classes that mirror its arguments and HRESULT results. WinTrustData refers to
 * a WinTrustFileInfo only through the IntPtr FileInfoPtr, so that structure has to be placed in
 * unmanaged memory before the call. The defaults in WinTrustData select file verification with no
 * UI and no kept state.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Quarevio.Utility.Security
{
    internal static class NativeMethods
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as a WinVerifyTrustResult value instead of throwing, and
        /// no last-error value is recorded.
        /// </summary>
        [DllImport("wintrust.dll", ExactSpelling = true, CharSet = CharSet.Unicode, PreserveSig = true, SetLastError = false)]
        public static extern WinVerifyTrustResult WinVerifyTrust(
            [In]
            IntPtr hwnd,
            [In, MarshalAs(UnmanagedType.LPStruct)]
            Guid pgActionID,
            [In]
            WinTrustData pWVTData
        );
    }

    internal enum WinTrustDataUIChoice : uint
    {
        All = 1,
        None = 2,
        NoBad = 3,
        NoGood = 4
    }

    internal enum WinTrustDataRevocationChecks : uint
    {
        None = 0x00000000,
        WholeChain = 0x00000001
    }

    internal enum WinTrustDataChoice : uint
    {
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Certificate = 5
    }

    internal enum WinTrustDataStateAction : uint
    {
        Ignore = 0x00000000,
        Verify = 0x00000001,
        Close = 0x00000002,
        AutoCache = 0x00000003,
        AutoCacheFlush = 0x00000004
    }

    /// <summary>
    /// Flags marks these bits as combinable in ProvFlags.
    /// </summary>
    [Flags]
    internal enum WinTrustDataProvFlags : uint
    {
        UseIe4TrustFlag = 0x00000001,
        NoIe4ChainFlag = 0x00000002,
        NoPolicyUsageFlag = 0x00000004,
        RevocationCheckNone = 0x00000010,
        RevocationCheckEndCert = 0x00000020,
        RevocationCheckChain = 0x00000040,
        RevocationCheckChainExcludeRoot = 0x00000080,
        SaferFlag = 0x00000100,
        HashOnlyFlag = 0x00000200,
        UseDefaultOsverCheck = 0x00000400,
        LifetimeSigningFlag = 0x00000800,
        CacheOnlyUrlRetrieval = 0x00001000,
        DisableMD2andMD4 = 0x00002000
    }

    internal enum WinTrustDataUIContext : uint
    {
        Execute = 0,
        Install = 1
    }

    /// <summary>
    /// The values are HRESULTs held as uint so the high failure bit fits, and a code with no name
    /// here still comes back as a plain numeric value.
    /// </summary>
    internal enum WinVerifyTrustResult : uint
    {
        Success = 0,
        ProviderUnknown = 0x800B0001,
        ActionUnknown = 0x800B0002,
        SubjectFormUnknown = 0x800B0003,
        SubjectNotTrusted = 0x800B0004,
        FileNotSigned = 0x800B0100,
        SubjectExplicitlyDistrusted = 0x800B0111,
        SignatureOrFileCorrupt = 0x80096010,
        SubjectCertExpired = 0x800B0101,
        SubjectCertificateRevoked = 0x800B010C,
        UntrustedRoot = 0x800B0109
    }

    /// <summary>
    /// The WINTRUST_FILE_INFO structure that WinTrustData.FileInfoPtr points at.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal class WinTrustFileInfo
    {
        /// <summary>
        /// Computed from the marshaled layout, so the reported size matches the unmanaged
        /// structure.
        /// </summary>
        public uint StructSize = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo));
        public string FilePath;
        public IntPtr FileHandle = IntPtr.Zero;
        public IntPtr KnownSubject = IntPtr.Zero;
    }

    /// <summary>
    /// The WINTRUST_DATA structure WinVerifyTrust reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class WinTrustData
    {
        public uint StructSize = (uint)Marshal.SizeOf(typeof(WinTrustData));
        public IntPtr PolicyCallbackData = IntPtr.Zero;
        public IntPtr SIPClientData = IntPtr.Zero;
        public WinTrustDataUIChoice UIChoice = WinTrustDataUIChoice.None;
        public WinTrustDataRevocationChecks RevocationChecks = WinTrustDataRevocationChecks.None;
        public WinTrustDataChoice UnionChoice = WinTrustDataChoice.File;
        /// <summary>
        /// Zero by default. With UnionChoice File, the API reads the file information through this
        /// pointer.
        /// </summary>
        public IntPtr FileInfoPtr;
        /// <summary>
        /// Ignore asks for no state data, so no state handle comes back to be released later.
        /// </summary>
        public WinTrustDataStateAction StateAction = WinTrustDataStateAction.Ignore;
        public IntPtr StateData = IntPtr.Zero;
        public string URLReference;
        public WinTrustDataProvFlags ProvFlags = WinTrustDataProvFlags.RevocationCheckChainExcludeRoot;
        public WinTrustDataUIContext UIContext = WinTrustDataUIContext.Execute;
    }
}
