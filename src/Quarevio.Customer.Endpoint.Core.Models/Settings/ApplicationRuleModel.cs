/*
 * Rule for one application, keyed by its hash string: an overall action plus a separate module
 * action for each of Dlp, Net, Ssl and Otf.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ApplicationRuleModel
{
    public string ApplicationHash { get; set; }

    public ApplicationRuleAction Action { get; set; }

    public ApplicationRuleModuleAction Dlp { get; set; }

    public ApplicationRuleModuleAction Net { get; set; }

    public ApplicationRuleModuleAction Ssl { get; set; }

    public ApplicationRuleModuleAction Otf { get; set; }
}
