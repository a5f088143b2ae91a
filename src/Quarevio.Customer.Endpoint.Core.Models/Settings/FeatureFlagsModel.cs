/*
 * Two feature switches, for incident management and for operation log deletion, both false unless
 * set.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class FeatureFlagsModel
{
    public bool IsIncidentManagementEnabled { get; set; }

    public bool IsDeleteOperationLogEnabled { get; set; }
}
