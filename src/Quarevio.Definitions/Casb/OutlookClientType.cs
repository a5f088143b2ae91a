/*
 * Lists Outlook client kinds, each with the EnumMember string that serializers such as
 * StringEnumConverter write for it.
 */
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Casb
{
    public enum OutlookClientType
    {
        [EnumMember(Value = "unknown")]
        Unknown = -1,

        [EnumMember(Value = "universal")]
        Universal,

        [EnumMember(Value = "officeOnline")]
        OfficeOnline,

        [EnumMember(Value = "newWindowsOutlook")]
        NewWindowsOutlook,

        [EnumMember(Value = "oldWindowsOutlook")]
        OldWindowsOutlook,

        [EnumMember(Value = "mac")]
        Mac,

        [EnumMember(Value = "android")]
        Android,

        [EnumMember(Value = "iOS")]
        IOS
    }
}
