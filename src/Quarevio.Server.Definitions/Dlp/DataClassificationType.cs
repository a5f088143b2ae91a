/*
 * Two options: AllData as 0 and SelectedDataClassifications as 1.
 */
namespace Quarevio.Server.Definitions.Dlp
{
	public enum DataClassificationType
	{
		AllData,
		SelectedDataClassifications
	}
}
