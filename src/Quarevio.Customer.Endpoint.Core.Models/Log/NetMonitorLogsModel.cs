/*
 * Batches network monitoring results for one user: web control entries and mail entries, each
 * naming an application by ApplicationHash alongside the Applications list. Each mail entry lists
 * its receivers and content parts, and each part has a size, type, text and file name.
 */
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class NetMonitorLogsModel : ILogModel
    {
        /// <summary>
        /// Sums both lists; for example, 3 web logs and 2 mail logs give a LogCount of 5.
        /// </summary>
        public int LogCount => WebControlLogs.Count + MailLogs.Count;
        public Environment.UserTreeModel User { get; set; } = null!;
        public List<ApplicationModel> Applications { get; set; } = new();
        public List<WebControlLog> WebControlLogs { get; set; } = new();
        public List<MailLogModel> MailLogs { get; set; } = new();
    }

    public class WebControlLog
    {
        public long IdPolicyBlockedBy { get; set; }
        /// <summary>
        /// DateTime is a raw long kept alongside DateTimeOffset, and the two are set independently.
        /// </summary>
        public long DateTime { get; set; }
        public DateTimeOffset DateTimeOffset { get; set; }
        public string ApplicationHash { get; set; } = null!;
        public string WebLogUrl { get; set; } = null!;
        public bool ParseUrl { get; set; }
        public string Ip { get; set; } = null!;
        public long? WebCategoryId { get; set; }
    }

    /// <summary>
    /// ApplicationHash and Sender start as null! placeholders and are expected to be set; MsgId,
    /// EmailSenderId and Subject are optional.
    /// </summary>
    public class MailLogModel
    {
        public string ApplicationHash { get; set; } = null!;
        public string? MsgId { get; set; }
        public long? EmailSenderId { get; set; }
        public string Sender { get; set; } = null!;
        public List<string> Receivers { get; set; } = new();
        public bool Incoming { get; set; }
        public DateTimeOffset Datetime { get; set; }
        public string? Subject { get; set; }
        public long MailSize { get; set; }
        public List<MailLogContent> Contents { get; set; } = new();
    }

    public class MailLogContent
    {
        public long Size { get; set; }
        public MailLogModulType Type { get; set; }
        public string Content { get; set; } = null!;
        public string FileName { get; set; } = null!;
    }
}
