/*
 * Links a user tree node id and a module number to one general policy id.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class EffectivePolicyModel
{
    public long IdUserTree { get; set; }
    public int Module { get; set; }
    public long IdPolicyGeneral { get; set; }
}
