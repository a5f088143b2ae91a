/*
 * Filter holding label lists of three kinds, each starting as an empty list.
 */
namespace Quarevio.Server.Definitions.TemplatesLibrary;

public class LabelsFilter
{
    public List<CountryTemplateLabel> CountryLabels { get; set; } = [];
    public List<DomainTemplateLabel> DomainLabels { get; set; } = [];
    public List<RegulationTemplateLabel> RegulationLabels { get; set; } = [];
}
