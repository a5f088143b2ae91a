namespace Quarevio.Server.Definitions;

/// <summary>
/// Defines the type of content matching used in tags information system.
/// </summary>
public enum ContentMatchType
{
	/// <summary>
	/// The value 1 is not defined.
	/// </summary>
	NotSet = -1,
	ContentKeyword = 2,
	ContentRegex = 3,
	ContentUserClassification = 4,
	ContentUserClassificationRegex = 5
}
