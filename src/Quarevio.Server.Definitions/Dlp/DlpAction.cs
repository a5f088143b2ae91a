using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Dlp
{
	/// <summary>
	/// Actions numbered 0 to 5 explicitly, with NotSet as 0, so an unassigned value reads as
	/// NotSet.
	/// </summary>
	public enum DlpAction
	{
		[EnumMember(Value = "notSet")]
		NotSet = 0,
		[EnumMember(Value = "allow")]
		Allow = 1,
		[EnumMember(Value = "log")]
		Log = 2,
		[EnumMember(Value = "notify")]
		Notify = 3,
		[EnumMember(Value = "denyOrOverride")]
		DenyOrOverride = 4,
		[EnumMember(Value = "deny")]
		Deny = 5
	}
}
