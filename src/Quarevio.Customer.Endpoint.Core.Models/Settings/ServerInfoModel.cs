/*
 * Server info holding one nullable database GUID, which is null until assigned.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ServerInfoModel
{
    public Guid? DbGuid { get; set; }
}
