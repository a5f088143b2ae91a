/*
 * Three enums describe a content scan: how completely it ran (PartialScanInfo), the priority kind
 * it ran under (ScanPriority, UserAction = 0 through Cache = 2) and its final status (ScanStatus,
 * with explicit hex codes).
 */
using System.Runtime.Serialization;
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    public enum PartialScanInfo
    {
        /// <summary>
        /// NotSet is -1, so default(PartialScanInfo) is Full (0), not NotSet, and FileTooBig ends
        /// up as 8.
        /// </summary>
        [EnumMember(Value = "NotSet")]
        NotSet = -1,

        [EnumMember(Value = "Full")]
        Full,

        [EnumMember(Value = "PreParse")]
        PreParse,

        [EnumMember(Value = "UserActionLimit")]
        UserActionLimit,

        [EnumMember(Value = "TotalLimit")]
        TotalLimit,

        [EnumMember(Value = "ErrorChild")]
        ErrorChild,

        [EnumMember(Value = "ErrorGeneral")]
        ErrorGeneral,

        [EnumMember(Value = "ErrorProtectedFile")]
        ErrorProtectedFile,

        [EnumMember(Value = "QuotaExceeded")]
        QuotaExceeded,

        [EnumMember(Value = "FileTooBig")]
        FileTooBig
    }

    public enum ScanPriority
    {
        UserAction = 0,
        BackgroundTask,
        Cache
    }

    public enum ScanStatus
    {
        Finished = 0x00,
        Canceled = 0x01,
        ExceededUserLimit = 0x02,
        ExceededTotalLimit = 0x03,
        Pending = 0x04,
        NotExisting = 0x05,
        ErrorGeneral = 0x06,
        ErrorFileNotExists = 0x07,
        ErrorAccessDenied = 0x08,
        ErrorProtectedFile = 0x09,
        ErrorParsing = 0x0A,
        ErrorTaxonomy = 0x0B,
        /// <summary>
        /// 0x64 is decimal 100, well apart from the unbroken 0x00–0x0B run of the other statuses.
        /// </summary>
        ErrorChildPartial = 0x64
    }
}
