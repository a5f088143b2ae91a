/*
 * Identifies which detector produced a content match, from credit cards and national ID numbers to
 * dictionaries, keywords, regexes and metadata. The enum is ComVisible, so COM clients see it, and
 * its CppEnumExport is set with UseNamespace and UseEnumClass both false. Every member has an
 * explicit value.
 */
using System.Runtime.InteropServices;
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    [ComVisible(true)]
    [CppEnumExport(UseNamespace = false, UseEnumClass = false)]
    public enum ContentAlgorithmMatchType
    {
        /// <summary>
        /// Zero is the unknown match, and also the default value; the explicit numbers keep each
        /// value fixed even if members are reordered.
        /// </summary>
        SCC_Unknown = 0,
        /// <summary>
        /// Numbering differs from PredefinedAlgorithm, where CCN is 3 rather than 1, so casting one
        /// enum to the other does not map detectors.
        /// </summary>
        SCC_CreditCardNumber = 1,
        SCC_USA_SocialSecurityNumber = 2,
        SCC_UK_NationalInsuranceNumber = 3,
        SCC_CZE_NationalIdentificationNumber = 4,
        SCC_Dictionary = 5,
        SCC_Keyword = 6,
        SCC_Regex = 7,
        SCC_Hipaa = 8,
        SCC_PL_Pesel = 9,
        SCC_PL_IdCard = 10,
        SCC_InternationalBankAccountNumber = 11,
        SCC_TR_IdCard = 12,
        SCC_Metadata = 13,
        SCC_CA_SocialInsuranceNumber = 14,
        SCC_SWE_NationalIdentificationNumber = 15,
        SCC_DK_NationalIdentificationNumber = 16,
        SCC_NO_NationalIdentificationNumber = 17,
        SCC_BRA_Cnpj = 18,
        SCC_BRA_Cpf = 19,
        SCC_SGP_IdCard = 20,
        SCC_EC_IdCard = 21,
        SCC_PL_PassportNumber = 22,
        SCC_ESP_VatIdentificationNumber = 23,
        SCC_DEU_VatIdentificationNumber = 24,
        SCC_PRT_VatIdentificationNumber = 25,
        SCC_RSA_IdCard = 26,
        SCC_BRA_Rg = 27,
        SCC_BRA_Nis = 28,
        SCC_NL_Bsn = 29,
        SCC_PL_Regon = 30,
        SCC_MEX_Id = 31,
        SCC_PL_Nip = 32,
        SCC_AT_Ssn = 33,
        SCC_BG_Egn = 34,
        SCC_BE_Id = 35,
        SCC_BE_Bis = 36,
        SCC_CL_Run = 37,
        SCC_HR_Oib = 38,
        SCC_EE_Ik = 39,
        SCC_FI_Hetu = 40,
        SCC_FR_Ssn = 41,
        SCC_DE_Dl = 42,
        SCC_HU_Ssn = 43,
        SCC_HU_PersonalId = 44,
        SCC_IE_PersonalId = 45,
        SCC_LT_PersonalId = 46,
        SCC_NZ_Ird = 47,
        SCC_NZ_Nhi = 48,
        SCC_NZ_BankAcc = 49,
        SCC_AU_BusinessNum = 50,
        SCC_AU_CompanyNum = 51,
        SCC_AU_MedicalNum = 52,
        SCC_AU_TaxNum = 53,
        SCC_IL_IdNum = 54,
        SCC_UK_Nhs = 55,
        SCC_US_Dea = 56,
        SCC_ES_Ssn = 57,
        SCC_SI_Emso = 58,
        SCC_PT_IdCard = 59,
        SCC_RO_Cnp = 60,
        SCC_HU_Tin = 61,
        /// <summary>
        /// The highest value is 62; members run from 0 to 62 without gaps.
        /// </summary>
        SCC_NL_Tin = 62
    };
}
