/*
 * Options type holding a single settable InstrumentationKey string, without validation.
 */
namespace Quarevio.Core;

public class ApplicationInsightsOptions
{
    /// <summary>
    /// Stays null until assigned, because there is no initializer.
    /// </summary>
    public string InstrumentationKey { get; set; }
}
