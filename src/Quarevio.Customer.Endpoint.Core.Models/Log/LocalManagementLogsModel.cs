/*
 * Batches local management actions with an optional PC name, user id and user name. Each action
 * records a TokenAction, a local flag, Use and Remaining integers, and a time. LogCount counts
 * Actions.
 */
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class LocalManagementLogsModel : ILogModel
    {
        public int LogCount => Actions.Count;
        public string? PcName { get; set; }
        public long? UserId { get; set; }
        public string? UserName { get; set; }
        public List<LocalManagementActionModel> Actions { get; set; } = new();
    }

    public class LocalManagementActionModel
    {
        public TokenAction Action { get; set; }
        public bool Local { get; set; }
        public int Use { get; set; }
        public DateTimeOffset Time { get; set; }
        public int Remaining { get; set; }
    }
}
