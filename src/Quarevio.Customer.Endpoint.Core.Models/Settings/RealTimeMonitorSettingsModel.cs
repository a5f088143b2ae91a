/*
 * Real-time monitor settings with one enable switch each for the app monitor and the web monitor,
 * both set through the constructor.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class RealTimeMonitorSettingsModel
    : SettingsModelBase
{
    public RealTimeMonitorModuleSettings AppMonitor { get; set; }

    public RealTimeMonitorModuleSettings WebMonitor { get; set; }

    public RealTimeMonitorSettingsModel(
        RealTimeMonitorModuleSettings appMonitor,
        RealTimeMonitorModuleSettings webMonitor)
    {
        AppMonitor = appMonitor;
        WebMonitor = webMonitor;
    }
}

/// <summary>
/// Per-module settings holding only an enable flag, which is set through the single constructor.
/// </summary>
public class RealTimeMonitorModuleSettings
{
    public bool IsEnabled { get; set; }
    
    public RealTimeMonitorModuleSettings(bool isEnabled)
    {
        IsEnabled = isEnabled;
    }
}
