/*
 * Numbers the categories a content match can report, from card and national identification numbers
 * to dictionary, keyword, regex and metadata matches. The values are explicit, from 0 through 31
 * with no gaps.
 */
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Definitions
{
    /// <summary>
    /// ComVisible(true) exposes the enum to COM clients, which see only the integers, so changing
    /// an existing value changes what they receive.
    /// </summary>
    [ComVisible( true )]
    public enum ContentMatchType
    {
        /// <summary>
        /// Zero is the value of an unassigned field of this type, so default(ContentMatchType)
        /// reads as SCC_Unknown.
        /// </summary>
        SCC_Unknown                          = 0,
        SCC_CreditCardNumber                 = 1,
        SCC_USA_SocialSecurityNumber         = 2,
        SCC_UK_NationalInsuranceNumber       = 3,
        SCC_CZE_NationalIdentificationNumber = 4,
        SCC_Dictionary                       = 5,
        SCC_Keyword                          = 6,
        SCC_Regex                            = 7,
        SCC_Hipaa                            = 8,
        SCC_PL_Pesel                         = 9,
        SCC_PL_IdCard                        = 10,
        SCC_InternationalBankAccountNumber   = 11,
        SCC_TR_IdCard                        = 12,
        SCC_Metadata                         = 13,
        SCC_CA_SocialInsuranceNumber         = 14,
        SCC_SWE_NationalIdentificationNumber = 15,
        SCC_DK_NationalIdentificationNumber  = 16,
        SCC_NO_NationalIdentificationNumber  = 17,
        SCC_BRA_Cnpj                         = 18,
        SCC_BRA_Cpf                          = 19,
        SCC_SGP_IdCard                       = 20,
        SCC_EC_IdCard                        = 21,
        SCC_PL_PassportNumber                = 22,
        SCC_ESP_VatIdentificationNumber      = 23,
        SCC_DEU_VatIdentificationNumber      = 24,
        SCC_PRT_VatIdentificationNumber      = 25,
        SCC_RSA_IdCard                       = 26,
        SCC_BRA_Rg                           = 27,
        SCC_BRA_Nis                          = 28,
        SCC_NL_Bsn                           = 29,
        SCC_PL_Regon                         = 30,
        /// <summary>
        /// A new member that takes 32 leaves every existing number unchanged.
        /// </summary>
        SCC_MEX_Id                           = 31,
    }
}
