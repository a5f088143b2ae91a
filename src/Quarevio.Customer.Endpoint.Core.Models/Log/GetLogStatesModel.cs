/*
 * Asks for the states of the given log ids; LogIds is set only by the constructor, and the
 * optional fields describe the attempt, such as iteration, total wait and unsent count.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class GetLogStatesModel
    {
        public List<string> LogIds { get; }
        public int? Iteration { get; set; }
        public long? TotalWaitTimeMs { get; set; }
        public bool? IsLastAttempt { get; set; }
        public int? UnsentLogCount { get; set; }

        public GetLogStatesModel(List<string> logIds)
        {
            LogIds = logIds;
        }
    }
}
