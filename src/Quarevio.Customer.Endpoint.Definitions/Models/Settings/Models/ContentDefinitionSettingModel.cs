/*
 * Describes a content definition linked to a data category by id; Threshold is nullable, so a
 * missing threshold stays distinct from zero.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class ContentDefinitionSettingModel
{
    public long Id { get; set; }
    public string Name { get; set; }
    public long IdDataCategory { get; set; }
    public int? Threshold { get; set; }

    public ContentDefinitionSettingModel()
    {

    }

    public ContentDefinitionSettingModel(long id, string name, long idDataCategory, int? threshold)
    {
        Id = id;
        Name = name;
        IdDataCategory = idDataCategory;
        Threshold = threshold;
    }
}
