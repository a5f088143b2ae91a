/*
 * Holds Application Insights settings: a connection string plus three flags that switch
 * performance counters, auto-collected metric extraction and diagnostics telemetry on or off.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class ApplicationInsightsConfigOptions
{
    public string ConnectionString { get; set; }
    public bool EnablePerformanceCounterCollectionModule { get; set; }
    public bool AddAutoCollectedMetricExtractor { get; set; }
    public bool EnableDiagnosticsTelemetryModule { get; set; }
}
