/*
 * Collects application control events for one user. Each AppLogModel names an application by hash
 * and adds an action, a time and policy ids, while Applications carries ApplicationModel details.
 * LogCount counts AppLogs only.
 */
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class AppControlLogsModel : ILogModel
    {
        public int LogCount => AppLogs.Count;
        public Environment.UserTreeModel User { get; set; } = null!;
        public List<ApplicationModel> Applications { get; set; } = new();
        public List<AppLogModel> AppLogs { get; set; } = new();
    }


    public class AppLogModel
    {
        public string ApplicationHash { get; set; } = null!;
        public AppControlActionLog Action { get; set; }
        public DateTimeOffset DateTimeOffset { get; set; }
        public List<long> PolicyIds { get; set; } = new();
    }
}
