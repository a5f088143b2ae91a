using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace Quarevio.Utility.Security
{
    public static class Certificate
    {
        /// <summary>
        /// WINTRUST_ACTION_GENERIC_VERIFY_V2: Authenticode verification of a file's own signature.
        /// </summary>
        private static readonly Guid GenericVerifyV2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        /// <summary>
        /// Returns false on any failure, including an unsigned or missing file, since every
        /// exception is swallowed. The file's signature must verify against its contents first;
        /// then the publisher name must match exactly before the chain is verified.
        /// </summary>
        public static bool IsQuarevioSigned(string path)
        {
            try
            {
                var fileInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WinTrustFileInfo)));
                Marshal.StructureToPtr(new WinTrustFileInfo { FilePath = path }, fileInfo, false);
                try
                {
                    if (NativeMethods.WinVerifyTrust(IntPtr.Zero, GenericVerifyV2, new WinTrustData { FileInfoPtr = fileInfo }) != WinVerifyTrustResult.Success)
                        return false;
                }
                finally
                {
                    Marshal.DestroyStructure(fileInfo, typeof(WinTrustFileInfo));
                    Marshal.FreeHGlobal(fileInfo);
                }
                var cert = new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
                var name = cert.GetNameInfo(X509NameType.DnsName, false);
                if (name != "Quarevio Technologies s.r.o.")
                    return false;
                return cert.Verify();
            }
            catch
            {
                return false;
            }
        }
    }
}
