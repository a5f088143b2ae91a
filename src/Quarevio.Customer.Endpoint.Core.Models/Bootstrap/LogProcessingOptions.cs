/*
 * Two limits for log batching: a maximum total size and a maximum log count.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class LogProcessingOptions
{
    public long MaxBatchTotalSize { get; set; }
    public long MaxBatchLogCount { get; set; }
}
