/*
 * Session and activity events whose EnumMember strings match the member names; they are numbered
 * LogOff = 0 through Active = 5, so a default value reads as LogOff.
 */
using System.Runtime.Serialization;

namespace Quarevio.Definitions.Content
{
    public enum UserActivityEvent
    {
        [EnumMember(Value = "LogOff")]
        LogOff = 0,

        [EnumMember(Value = "LogOn")]
        LogOn,

        [EnumMember(Value = "SessionLocked")]
        SessionLocked,

        [EnumMember(Value = "SessionUnlocked")]
        SessionUnlocked,

        [EnumMember(Value = "Inactive")]
        Inactive,

        [EnumMember(Value = "Active")]
        Active
    }
}
