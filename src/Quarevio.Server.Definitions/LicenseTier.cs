namespace Quarevio.Server.Definitions
{
    public enum LicenseTier
    {
        // This serves only as alias definition. Do not handle it. Use crunchy license as fallback.
        Unknown = 0, // NOT USED !!! - Unknown. Do not use.

        // Old product licenses
        Auditor = 1,    // TIER_1
        Supervisor = 2, // TIER_2
        Dlp = 4,        // TIER_3
        Quarevio = 8,   // TIER_4

        // Crunchy Main Products
        ProductForensics = LicenseConstant.LicenseProductBase, // TIER_128
        ProductMac = LicenseConstant.LicenseProductBase + 1, // TIER_129
        ProductFortinet = LicenseConstant.LicenseProductBase + 2, // TIER_130
        ProductOffice365 = LicenseConstant.LicenseProductBase + 3, // TIER_131

        // Crunchy Product Variants
        TierDiscovery = LicenseConstant.LicenseProductBase + 4, // TIER_132
        TierProtection = LicenseConstant.LicenseProductBase + 5, // TIER_133
        TierEnterprise = LicenseConstant.LicenseProductBase + 6, // TIER_134

        ProductUebaPlus = LicenseConstant.LicenseProductBase + 7, // TIER_135
        ProductUeba = LicenseConstant.LicenseProductBase + 8, // TIER_136

        TierDiscoveryUeba = LicenseConstant.LicenseProductBase + 9, // TIER_137
        TierProtectionUeba = LicenseConstant.LicenseProductBase + 10, // TIER_138
        TierEnterpriseUeba = LicenseConstant.LicenseProductBase + 11, // TIER_139

        ProductCompliance = LicenseConstant.LicenseProductBase + 12 // TIER_140
    }
}
