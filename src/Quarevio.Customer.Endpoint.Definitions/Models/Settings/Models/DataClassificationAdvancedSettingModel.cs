/*
 * Holds one attribute-value string pair under a numeric id; both strings are stored as given and
 * stay null after the parameterless constructor.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class DataClassificationAdvancedSettingModel
{
    public long Id { get; set; }
    public string Attribute { get; set; }
    public string Value { get; set; }

    public DataClassificationAdvancedSettingModel()
    {

    }

    public DataClassificationAdvancedSettingModel(long id, string attribute, string value)
    {
        Id = id;
        Attribute = attribute;
        Value = value;
    }
}
