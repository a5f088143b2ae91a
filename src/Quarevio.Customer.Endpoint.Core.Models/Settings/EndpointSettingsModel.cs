/*
 * Common endpoint settings: debug level, a Hide switch that defaults to true, a LogsSendingTime
 * that defaults to 100, and two optional token password hashes.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class EndpointSettingsModel
    : SettingsModelBase
{
    public DebugLevel DebugLevel { get; set; }

    public bool Hide { get; set; } = true;

    public int LogsSendingTime { get; set; } = 100;

    public string? TokenPwdHash { get; set; }

    public string? TokenPwdHashWithSalt { get; set; }
}
