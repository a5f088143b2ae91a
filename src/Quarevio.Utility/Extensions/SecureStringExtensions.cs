using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Quarevio.Utility.Extensions
{
    public static class SecureStringExtensions
    {
        /// <summary>
        /// Returns the plain text of the secure string, or null for a null one.
        /// </summary>
        public static string ToUnsecureString(this SecureString secureString)
        {
            if (secureString == null) return null;

            var ptr = IntPtr.Zero;
            try
            {
                ptr = Marshal.SecureStringToGlobalAllocUnicode(secureString);
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }
    }
}
