using System.ComponentModel.DataAnnotations;

namespace Quarevio.Server.Definitions;

/// <summary>
/// Category types are identified by numeric values so that numbers are rounded to create thousands (e.g. 1001 belongs to 1000's members).
/// Category type is displayed in incident enums as category and category name, as follows: (CategoryTypeName).(CategoryName). Example: System Activity->File System Activity.
/// </summary>
public enum IncidentCategoryType
{
	/// <summary>
	/// Each value equals a category's thousands digit, so 1 covers categories 1001 to 1099;
	/// renumbering this breaks that mapping.
	/// </summary>
	[Display(Name = "System Activity")]
	SystemActivity = 1,
	[Display(Name = "Findings")]
	Findings = 2,
	[Display(Name = "Identity & Access Management")]
	IdentityAndAccessManagement = 3,
	[Display(Name = "Network Activity")]
	NetworkActivity = 4,
	[Display(Name = "Discovery")]
	Discovery = 5,
	/// <summary>
	/// Only 1 to 6 are defined; a category value above 6999 has no matching type.
	/// </summary>
	[Display(Name = "Application Activity")]
	ApplicationActivity = 6,
}
