/*
 * Names the predefined detection algorithms, with CppEnumExport set to Ignore. Apart from Unknown,
 * every value comes from position: SSN is 0, CCN is 3 and NlTin is 61. The order differs from
 * ContentAlgorithmMatchType; for example, BrazilNis is 24 here while SCC_BRA_Nis is 28.
 */
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    [CppEnumExport(Ignore = true)]
    public enum PredefinedAlgorithm
    {
        /// <summary>
        /// Unknown at -1 makes SSN the 0 value, so default(PredefinedAlgorithm) is SSN, not
        /// Unknown.
        /// </summary>
        Unknown = -1,
        SSN,
        NINCzech,
        NINUK,
        CCN,
        HIPAA,
        Keyword,
        Regex,
        IBAN,
        PESEL,
        PolishID,
        TurkishID,
        CanadaSIN,
        Dictionary,
        SwedenNIN,
        DenmarkNIN,
        NorwayNIN,
        BrazilCnpj,
        BrazilCpf,
        SingaporeID,
        EcuadorID,
        PolishPassportNumber,
        SpanishVat,
        GermanVat,
        PortugueseVat,
        BrazilNis,
        SouthAfricanIdCard,
        /// <summary>
        /// Values are positional, so inserting a member renumbers every later one;
        /// HIPAADictionaries at 26 is why BrazilRg is 27.
        /// </summary>
        HIPAADictionaries,
        BrazilRg,
        NetherlandBSN,
        PolishRegon,
        MexicanID,
        PolishNIP,
        AustrianSSN,
        BulgarianEGN,
        BelgianId,
        BelgianBis,
        ChileanRun,
        CroatianOib,
        EstonianIk,
        FinnishHetu,
        FrenchSsn,
        GermanDriversLic,
        HungarianSsn,
        HungarianPersonalId,
        IrishPersonalId,
        LithuanianPersonalId,
        NewZealanderIrd,
        NewZealanderNhi,
        NewZealanderBankAcc,
        AustralianBusinessNum,
        AustralianCompanyNum,
        AustralianMedicalNum,
        AustralianTaxNum,
        IsraeliIdNum,
        UkNhs,
        UsDea,
        EsSsn,
        SiEmso,
        PtIdCard,
        RoCnp,
        HuTin,
        NlTin
    }
}
