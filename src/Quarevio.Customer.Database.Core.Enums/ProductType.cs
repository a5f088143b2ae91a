namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains product types that are on the customer console.
    /// </summary>
    /// <remarks>
    /// Do not use to check if module is Auditor or Insight. This enum column is just for displaying.
    /// </remarks>
    public enum ProductType
    {
        /// <summary>
        /// Display-only values; they do not map to LicenseModules bits.
        /// </summary>
        Unknown = 0,
        Quarevio = 1,
        Insight = 2,
        FullAndInsight = 3,
        Free = 4,
        All = 7,
        Mobile = 8,
        /// <summary>
        /// Base and Forensics share the value 9, so converting 9 back to a name may give either
        /// one.
        /// </summary>
        Base = 9,
        Forensics = 9,
        Mac = 10,
        Fortinet = 11,
        Office365 = 12,
        TierDiscovery = 13,
        TierProtection = 14,
        TierEnterprise = 15,
        UebaPlus = 16,
        Ueba = 17,
        TierDiscoveryUeba = 18,
        TierProtectionUeba = 19,
        TierEnterpriseUeba = 20,
    }
}
