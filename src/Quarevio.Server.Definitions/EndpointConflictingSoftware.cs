/*
 * Software or system conditions reported as conflicting with an endpoint, numbered 1 to 23, with
 * Unknown 0 as the default.
 */
namespace Quarevio.Server.Definitions
{
    public enum EndpointConflictingSoftware
    {
        Unknown = 0,

        DotNetFrameworkV451 = 1,
        GoogleAppsMapiAccount = 2,
        SodatOptimAccessDriver = 3,
        /// <summary>
        /// This member names a Windows version condition rather than a product, yet shares the same
        /// numbering.
        /// </summary>
        Windows10LessThen20H2 = 4,
        TrustPort = 5,

        AtomSecurity = 6,
        DyKnow = 7,
        Infowise = 8,
        KeepMyFamilySecure = 9,
        Komodia = 10,
        Kurupira = 11,
        Lavasoft = 12,
        Qustodio = 13,
        Superfish = 14,
        UtilToolAntivirus = 15,

        StaffCop = 16,
        EasyHideIp = 17,
        HideMyIp = 18,

        AdAwareAntivirus = 19,
        AreaGuardNeo = 20,
        ComodoInternetSecurity = 21,
        EsetEndpointSecurity = 22,
        SophosEndpointDefense = 23
    }
}
