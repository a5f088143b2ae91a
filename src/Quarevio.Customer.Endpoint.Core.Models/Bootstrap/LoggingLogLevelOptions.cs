/*
 * Holds a default log level as a plain string rather than an enum.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class LoggingLogLevelOptions
{
    public string Default { get; set; }
}
