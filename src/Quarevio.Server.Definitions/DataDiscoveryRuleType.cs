/*
 * Data discovery scan locations. EnumMember gives each one its camel-case wire string, while the
 * numbers follow declaration order from 0, so reordering the members changes them.
 */
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions;

public enum DataDiscoveryRuleType
{
    [EnumMember(Value = "localDrives")]
    LocalDrives,

    [EnumMember(Value = "commonPaths")]
    CommonPaths,

    [EnumMember(Value = "downloadsFolder")]
    DownloadsFolder,

    [EnumMember(Value = "desktopFolder")]
    DesktopFolder,

    [EnumMember(Value = "documentsFolder")]
    DocumentsFolder
}
