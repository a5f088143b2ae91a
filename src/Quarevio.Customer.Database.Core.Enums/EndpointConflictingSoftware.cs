namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Conflicting software on endpoint.
    /// </summary>
    /// <remarks>
    /// The set of conflicting software could be preserved, but their names need to be kept in sync between endpoint and server.
    /// </remarks>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum EndpointConflictingSoftware
    {
        /// <summary>
        /// Values are exchanged with endpoints; add new software only at the end, and never
        /// renumber.
        /// </summary>
        Unknown = 0,
        DotNetFrameworkV451 = 1,
        GoogleAppsMapiAccount = 2,
        SodatOptimAccessDriver = 3,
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
        SophosEndpointDefense = 23,
    }
}
