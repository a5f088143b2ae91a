/*
 * Batches application usage periods for one user. Each entry has a start, an end, a duration, an
 * active module and an application hash, with the application details held in Applications.
 * LogCount counts ApplicationMonitorLogs only.
 */
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class RealTimeMonitorLogsModel : ILogModel
    {
        public int LogCount => ApplicationMonitorLogs.Count;
        public Environment.UserTreeModel User { get; set; } = null!;
        public List<ApplicationMonitorLogModel> ApplicationMonitorLogs { get; set; } = new();
        public List<ApplicationModel> Applications { get; set; } = new();
    }

    public class ApplicationMonitorLogModel
    {
        public DateTimeOffset DateTimeStart { get; set; }
        public DateTimeOffset DateTimeEnd { get; set; }
        public int Duration { get; set; }
        public ActiveModules Module { get; set; }
        public string ApplicationHash { get; set; } = null!;
        /// <summary>
        /// Optional web details for the entry: the URL, the page title and an optional category id.
        /// </summary>
        public WebMonitorLog? WebMonitorLog { get; set; }
    }

    public class WebMonitorLog
    {
        public string Url { get; set; } = null!;
        public string WebTitle { get; set; } = null!;
        public long? CategoryId { get; set; }
    }
}
