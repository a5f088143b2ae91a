/*
 * Collects device control events for one user. Each log has an optional device path, an operation,
 * an action, a time, a safe-zone flag and an optional policy id. DevicesModels is a dictionary of
 * device groups keyed by string, and LogCount counts DeviceLogs only.
 */
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class DeviceControlLogsModel : ILogModel
    {
        public int LogCount => DeviceLogs.Count;
        public Environment.UserTreeModel User { get; set; } = null!;
        public List<DeviceControlLogModel> DeviceLogs { get; set; } = new();
        public Dictionary<string, DeviceGroupModel> DevicesModels { get; set; } = new();
    }

    public class DeviceControlLogModel
    {
        public string? DevicePath { get; set; }
        public DeviceControlOperation Operation { get; set; }
        public DeviceControlAction Action { get; set; }
        public DateTimeOffset DateTimeOffset { get; set; }
        public bool ToSafeZone { get; set; }
        public long? PolicyId { get; set; }
    }
}
