/*
 * Holds only a LogProcessingState value as a log set result.
 */
using Quarevio.Customer.Database.Core.Enums;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class LogsSetResultModel
    {
        public LogProcessingState State { get; set; }
    }
}
