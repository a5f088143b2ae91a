/*
 * Status values for a log: processing, finished, failed, enqueued, or not found.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log;

public enum LogState
{
    Processing,
    Finished,
    Failed,
    Enqueued,
    NotFound
}
