namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains calculated data source (origin) for a event.
    /// This enum must be used on both endpoint and server.
    /// </summary>
    public enum ContentType
    {
        /// <summary>
        /// Values are shared between endpoint and server, so existing numbers must never be
        /// renumbered or reused.
        /// </summary>
        Unknown = -1,

        SSN = 0,
        NINCzech = 1,
        NINUK = 2,
        CCN = 3,
        HIPAA = 4,
        Keyword = 5,
        Regex = 6,
        IBAN = 7,
        PESEL = 8,
        PolishID = 9,
        TurkishID = 10,
        CanadaSIN = 11,
        Dictionary = 12,
        SwedenNIN = 13,
        DenmarkNIN = 14,
        NorwayNIN = 15,
        BrazilCnpj = 16,
        BrazilCpf = 17,
        SingaporeID = 18,
        EcuadorID = 19,
        PolishPassportNumber = 20,
        SpanishVat = 21,
        GermanVat = 22,
        PortugueseVat = 23,
        BrazilNis = 24,
        SouthAfricanIdCard = 25,
        HIPAADictionaries = 26,
        BrazilID = 27,
        NetherlandBSN = 28,

        
        // CLASSIFICAITON PROFILES
        // from this point on the enum values are solely for CLASSIFICAITON PROFILES
        SaasBuiltins =      1000000,
        /// <summary>
        /// Classification-profile values start at SaasBuiltins; IsSaasBuiltin relies on every such
        /// value being at least 1000000.
        /// </summary>
        IpAddress =         1000022,
        EmailAddress =      1000023,
    }

    public static class ContentTypeExtensions
    {
        public static bool IsSaasBuiltin(this ContentType contentType)
        {
            // A plain numeric comparison, so any value added at or above 1000000 counts as a SaaS
            // built-in, including ones not yet listed.
            return contentType >= ContentType.SaasBuiltins;
        }
    }
}
