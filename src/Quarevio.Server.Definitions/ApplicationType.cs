/*
 * Application platform kinds with explicit values; obsolete members keep values 2 to 4 reserved.
 */
namespace Quarevio.Server.Definitions;

public enum ApplicationType
{
	Unknown = 0,
	Normal = 1,
	[Obsolete("use only for visualisation")] ModernApp = 2,
	[Obsolete("use only for visualisation")] ModernAppHosted = 3,
	[Obsolete("do not use")] ModernAppFramework = 4,
	MicrosoftStore = 5,
	MacOs = 6
}
