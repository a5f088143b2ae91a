/*
 * Pairs the browser extension IDs, which must be set, with a list of feature policy rules that
 * starts empty rather than null.
 */
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings
{
    public class FeaturePoliciesSettingsModel
    {
        public required BrowserExtensionIdsModel BrowserExtensionIds { get; set; }

        public List<FeaturePolicyRuleModel> FeaturePolicyRules { get; set; } = new();
    }
}
