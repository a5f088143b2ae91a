namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Product licence kinds that set the report limits in LicenseCapabilityHelper.
    /// </summary>
    public enum ProductLicenseType
    {
        Standard = 0,
        FullNA = 1,
        FullRU = 2,
        Smb = 3
    }
}
