/*
 * Translates a partial scan outcome into the stored ScanStatus through a one-to-one switch, so the
 * two enums stay in step only through this mapping.
 */
using Quarevio.Definitions.Content;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core;

public static class PartialScanInfoExtensions
{
    public static ScanStatus ToDbType(this PartialScanInfo partialScanInfo)
    {
        // Each listed member maps to its same-named counterpart, and Uknown maps to Unknown; any
        // other value, such as a member added later or a cast integer, throws
        // ArgumentOutOfRangeException instead of being mapped.
        return partialScanInfo switch
        {
            PartialScanInfo.Uknown => ScanStatus.Unknown,
            PartialScanInfo.NotSetYet => ScanStatus.NotSetYet,
            PartialScanInfo.ParsingFailed => ScanStatus.ParsingFailed,
            PartialScanInfo.NotParsable => ScanStatus.NotParsable,
            PartialScanInfo.Timeout => ScanStatus.Timeout,
            PartialScanInfo.BigArchive => ScanStatus.BigArchive,
            PartialScanInfo.FileNotFound => ScanStatus.FileNotFound,
            PartialScanInfo.EncryptedFile => ScanStatus.EncryptedFile,
            _ => throw new ArgumentOutOfRangeException(nameof(partialScanInfo), partialScanInfo, "Unexpected value"),
        };
    }
}
