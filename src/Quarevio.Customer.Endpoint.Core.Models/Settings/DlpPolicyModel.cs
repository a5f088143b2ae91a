/*
 * Identifies a DLP policy by id and name; the empty constructor leaves both at their defaults.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DlpPolicyModel
{
    public long Id { get; set; }

    public string Name { get; set; }

    public DlpPolicyModel(long id, string name)
    {
        Id = id;
        Name = name;
    }

    public DlpPolicyModel() { }
}
