/*
 * Groups endpoint configuration: Application Insights, logging and log processing options, a
 * categorization switch and a PC name, all as plain settable properties.
 */
using Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

namespace Quarevio.Customer.Endpoint.Core;

public class EndpointConfigurationOptions
{
    public ApplicationInsightsConfigOptions ApplicationInsights { get; set; }
    public LoggingOptions Logging { get; set; }
    public bool IsCategorizationEnabled { get; set; }
    public LogProcessingOptions LogProcessing { get; set; }
    public string PcName { get; set; }
}
