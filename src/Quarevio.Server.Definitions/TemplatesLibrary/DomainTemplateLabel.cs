/*
 * Two domain labels: Finance as 0 and Healthcare as 1.
 */
namespace Quarevio.Server.Definitions.TemplatesLibrary
{
	public enum DomainTemplateLabel
	{
		Finance,
		Healthcare
	}
}
