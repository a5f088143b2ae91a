/*
 * Links a policy id to an optional user tree id; a null UserTreeId stays null and is not replaced
 * by zero.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class SettingsPolicyMappingModel
{
    public long? UserTreeId { get; set; }
    public long PolicyId { get; set; }

    public SettingsPolicyMappingModel()
    {
    }

    public SettingsPolicyMappingModel(long? userTreeId, long policyId)
    {
        UserTreeId = userTreeId;
        PolicyId = policyId;
    }
}
