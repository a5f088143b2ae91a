/*
 * Root settings object that combines Application Insights options with the log-batching limits.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class StaticConfigurationModel
{
    public ApplicationInsightsConfigOptions ApplicationInsights { get; set; }
    public LogProcessingOptions LogProcessing { get; set; }
}
