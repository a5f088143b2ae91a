/*
 * Base for settings models; its only member is a timestamp marked obsolete that defaults to
 * DateTime.MinValue.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class SettingsModelBase
{
    [Obsolete("Not used, will be removed")]
    public DateTime TimeStamp { get; set; } = DateTime.MinValue;
}
