/*
 * Describes a monitored email with an optional id, subject, sender and body size, a total mail
 * size, recipients and attachments; both lists start empty. Each attachment has its own name,
 * size, data categories and classification detail, so results can be kept per attachment.
 */
using Quarevio.Customer.Database.Core.Models;
using Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class MailMonitorLogAttachment
    {
        public string? Name { get; set; }
        public long Size { get; set; }
        public DataCategoriesModel DataCategories { get; set; }
        public ClassificationDetailModel ClassificationDetail { get; set; }
    }

    public class MailMonitorLogModel
    {
        public string? MsgId { get; set; }
        public string? Subject { get; set; }
        public long MailSize { get; set; }
        public long? BodySize { get; set; }
        public string? Sender { get; set; }
        public List<string> Recipients { get; set; } = new();
        public List<MailMonitorLogAttachment> Attachments { get; set; } = new();
    }
}
