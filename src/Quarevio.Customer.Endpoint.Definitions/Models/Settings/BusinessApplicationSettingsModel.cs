/*
 * Groups business application settings: the applications plus simple and compound identifier
 * lists. Each list starts empty, so callers can add to it without a null check.
 */
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings
{
    public class BusinessApplicationSettingsModel
    {
        public List<BusinessApplicationModel> Application { get; set; } = new();

        public List<BusinessApplicationIdentifierModel> Items { get; set; } = new();

        public List<BusinessApplicationIdentifierCompoundModel> CompoundItems { get; set; } = new();
    }
}
