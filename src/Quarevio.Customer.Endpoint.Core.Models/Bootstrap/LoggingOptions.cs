/*
 * Groups a general log level with a separate Application Insights log level.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class LoggingOptions
{
    public LoggingLogLevelOptions LogLevel { get; set; }
    public LoggingApplicationInsightsOptions ApplicationInsights { get; set; }
}
