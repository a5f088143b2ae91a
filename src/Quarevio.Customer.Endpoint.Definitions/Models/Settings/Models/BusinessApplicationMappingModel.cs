/*
 * Pairs a Guid with a data policy rule type. Both values are fixed by the constructor because the
 * properties have no setters.
 */
using Quarevio.Server.Definitions.Dlp;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models
{
    public class BusinessApplicationMappingModel
    {
        public Guid Guid { get; }
        public DataPolicyRuleType RuleType { get; }

        public BusinessApplicationMappingModel(Guid guid, DataPolicyRuleType ruleType)
        {
            Guid = guid;
            RuleType = ruleType;
        }
    }
}
