/*
 * Numeric codes for built-in content detection algorithms, exchanged as integers with the API.
 * Each member's number must stay fixed even if members are renamed or reordered.
 */
using System.Collections.Generic;

namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Values of algorithm according to API documentation.
    /// </summary>
    public enum ContentPredefinedAlgorithm
    {
        /// <summary>
        /// Unknown is -1, outside the contiguous 0 to 62 range, so it can mark an unrecognized code
        /// without clashing with a real algorithm.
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
        BrazilRg = 27,
        NetherlandBSN = 28,
        PolishRegon = 29,
        MexicanID = 30,
        PolishNIP = 31,
        AustrianSSN = 32,
        BulgarianEGN = 33,
        BelgianId = 34,
        BelgianBis = 35,
        ChileanRun = 36,
        CroatianOib = 37,
        EstonianIk = 38,
        FinnishHetu = 39,
        FrenchSsn = 40,
        GermanDriversLic = 41,
        HungarianSsn = 42,
        HungarianPersonalId = 43,
        IrishPersonalId = 44,
        LithuanianPersonalId = 45,
        NewZealanderIrd = 46,
        NewZealanderNhi = 47,
        NewZealanderBankAcc = 48,
        AustralianBusinessNum = 49,
        AustralianCompanyNum = 50,
        AustralianMedicalNum = 51,
        AustralianTaxNum = 52,
        IsraeliIdNum = 53,
        UkNhs = 54,
        UsDea = 55,
        EsSsn = 56,
        SiEmso = 57,
        PtIdCard = 58,
        RoCnp = 59,
        HuTin = 60,
        NlTin = 61,
        UaRnokpp = 62,
        /// <summary>
        /// SaasBuiltins and the two address detectors use a separate range above one million. An
        /// integer that matches no member, such as 63, still casts to this type, so Enum.IsDefined
        /// is the way to test it.
        /// </summary>
        SaasBuiltins = 1000000,
        IpAddress = 1000022,
        EmailAddress = 1000023
    }
}
