/*
 * Holds the list of custom web category entries, which starts empty rather than null.
 */
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings
{
    public class CustomWebCategoriesSettingsModel
    {
        public List<CustomWebCategoryModel> Categories { get; set; } = new();
    }
}
