/*
 * Wraps the log-level setting that applies to the Application Insights logging section.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class LoggingApplicationInsightsOptions
{
    public LoggingLogLevelOptions LogLevel { get; set; }
}
