/*
 * Maps each product license type to its report limits: number of reports, number of layouts,
 * allowed range in days and months, and whether custom shared layouts are enabled. A separate
 * check refuses monthly frequency for Standard. The Is...WithinLimit checks compare a current
 * count, plus one when adding, against these tables or an optional override. Every switch covers
 * Standard, FullNA, FullRU and Smb and throws ArgumentException for any other value, so a new
 * license type needs a case in each switch.
 */
using Quarevio.Server.Definitions;
using Quarevio.Server.Definitions.Reports;

namespace Quarevio.Core.License;

public static class LicenseCapabilityHelper
{
    /// <summary>
    /// Callers must treat null as no limit; IsReportsWithinLimit does this.
    /// </summary>
    public static int? GetReportsCountLimit(ProductLicenseType licenseType)
    {
        switch (licenseType)
        {
            case ProductLicenseType.Standard: return 5;
            case ProductLicenseType.FullNA: return 20;
            case ProductLicenseType.FullRU: return null; // infinity
            case ProductLicenseType.Smb: return 30;
            default: throw new ArgumentException($"Unexpected licenseType={licenseType}");
        }
    }

    public static int GetReportLayoutsCountLimit(ProductLicenseType licenseType)
    {
        switch (licenseType)
        {
            case ProductLicenseType.Standard: return 5;
            case ProductLicenseType.FullNA: return 5;
            case ProductLicenseType.FullRU: return 10;
            case ProductLicenseType.Smb: return 5;
            default: throw new ArgumentException($"Unexpected licenseType={licenseType}");
        }
    }

    /// <summary>
    /// Each value is at least the longest calendar span of GetReportRangeMonths for the same type:
    /// 31 days fit in 32, 92 days of three months fit in 92, and 184 days of six months fit in 185.
    /// </summary>
    public static int GetReportRangeDays(ProductLicenseType licenseType)
    {
        switch (licenseType)
        {
            case ProductLicenseType.Standard: return 32;
            case ProductLicenseType.FullNA: return 92;
            case ProductLicenseType.FullRU: return 185;
            case ProductLicenseType.Smb: return 92;
            default: throw new ArgumentException($"Unexpected licenseType={licenseType}");
        }
    }

    public static int GetReportRangeMonths(ProductLicenseType licenseType)
    {
        switch (licenseType)
        {
            case ProductLicenseType.Standard: return 1;
            case ProductLicenseType.FullNA: return 3;
            case ProductLicenseType.FullRU: return 6;
            case ProductLicenseType.Smb: return 3;
            default: throw new ArgumentException($"Unexpected licenseType={licenseType}");
        }
    }

    /// <summary>
    /// Example: Standard with 5 layouts and adding true checks 6 against 5, so false. An override
    /// replaces the license limit, and this table has no unlimited value.
    /// </summary>
    public static bool IsReportLayoutsWithinLimit(int count, bool adding, ProductLicenseType licenseType, int? limitOverride)
    {
        if (adding)
        {
            count++;
        }
        var limit = limitOverride ?? GetReportLayoutsCountLimit(licenseType);
        return limit >= count;
    }

    /// <summary>
    /// The override wins over the table, so it can cap even FullRU; without one, FullRU returns
    /// true at once. Example: Smb with 30 reports and adding true checks 31 against 30, so false.
    /// </summary>
    public static bool IsReportsWithinLimit(int count, bool adding, ProductLicenseType licenseType, int? limitOverride)
    {
        var limit = limitOverride ?? GetReportsCountLimit(licenseType);
        if (limit == null)
        {
            return true;
        }
        if (adding)
        {
            count++;
        }
        return limit.Value >= count;
    }

    /// <summary>
    /// Only the Standard and Monthly pair is refused; every other pair, including unknown license
    /// types, passes.
    /// </summary>
    public static bool IsReportFrequencyAllowed(ReportFrequency reportFrequency, ProductLicenseType licenseType)
    {
        if (licenseType == ProductLicenseType.Standard && reportFrequency == ReportFrequency.Monthly)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// GetReportRangeDays runs first, so an unknown license type throws here.
    /// </summary>
    public static bool IsReportTimeRangeAllowed(DateTimeOffset start, DateTimeOffset end, ProductLicenseType licenseType)
    {
        var allowedRange = GetReportRangeDays(licenseType);
        // The whole span counts, so 32 days and 23 hours exceed a 32-day limit; a negative span
        // always passes.
        return (end - start).TotalDays <= allowedRange;
    }

    public static bool IsCustomSharedLayoutsEnabled(ProductLicenseType licenseType)
    {
        switch (licenseType)
        {
            case ProductLicenseType.Standard: return false;
            case ProductLicenseType.FullNA: return true;
            case ProductLicenseType.FullRU: return true;
            case ProductLicenseType.Smb: return true;
            default: throw new ArgumentException($"Unexpected licenseType={licenseType}");
        }
    }
}
