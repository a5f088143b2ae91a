/*
 * Batches user activity records. Each ActivityModel has its own user, type, start, optional end,
 * duration, serial and optional remote client. LogCount is read live from Activities, so it
 * changes whenever the list is edited.
 */
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class ActivityLogsModel : ILogModel
    {
        public int LogCount => Activities.Count;
        public List<ActivityModel> Activities { get; set; } = new();
    }

    public class ActivityModel
    {
        public Environment.UserTreeModel User { get; set; } = null!;
        public ActivityType Activity { get; set; }
        public DateTimeOffset DateTimeStart { get; set; }
        public DateTimeOffset? DateTimeEnd { get; set; }
        public int Duration { get; set; }
        public bool IsSplitting { get; set; }
        public long Serial { get; set; }
        public RemoteClientModel? RemoteClient { get; set; }
    }
}
