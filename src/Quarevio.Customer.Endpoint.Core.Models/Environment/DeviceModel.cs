/*
 * Describes hardware devices. DeviceModel holds one instance, and DeviceGroupModel extends it with
 * an interface type, a hardware id and a list of member devices that starts empty.
 */
using Quarevio.Server.Definitions;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment
{
    public class DeviceGroupModel : DeviceModel
    {
        public DeviceType Interface { get; set; }
        public string HardwareId { get; set; } = null!;
        public List<DeviceModel> Devices { get; set; } = new();
    }

    public class DeviceModel
    {
        public string InstancePath { get; set; } = null!;
        public string Description { get; set; } = null!;
        public DeviceType Type { get; set; }
        public int? Problem { get; set; }
    }
}
