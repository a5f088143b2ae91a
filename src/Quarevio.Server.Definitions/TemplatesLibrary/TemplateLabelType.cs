/*
 * Three label kinds: Country 0, Domain 1 and Regulation 2.
 */
namespace Quarevio.Server.Definitions.TemplatesLibrary
{
	public enum TemplateLabelType
	{
		Country,
		Domain,
		Regulation
	}
}
