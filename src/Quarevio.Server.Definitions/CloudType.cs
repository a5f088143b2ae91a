/*
 * Cloud storage kinds numbered from zero; Last is 6, the count of members before it.
 */
namespace Quarevio.Server.Definitions;

public enum CloudType
{
	GoogleDrive,
	DropBox,
	OneDrivePersonal,
	BoxSync,
	OneDriveBussiness,
	Sharepoint,
	Last
}
