using System.Security.Cryptography.X509Certificates;

namespace Quarevio.Utility.Security
{
    public static class Certificate
    {
        /// <summary>
        /// Returns false on any failure, including an unsigned or missing file, since every
        /// exception is swallowed. The publisher name must match exactly before the chain is
        /// verified.
        /// </summary>
        public static bool IsQuarevioSigned(string path)
        {
            try
            {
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
