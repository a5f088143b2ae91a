/*
 * Exposes how many log entries an object holds, as a read-only count.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log;

public interface ILogModel
{
    int LogCount { get; }
}
