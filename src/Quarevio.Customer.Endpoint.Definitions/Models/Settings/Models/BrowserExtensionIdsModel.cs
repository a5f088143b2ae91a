/*
 * Holds the Chrome and Edge extension IDs, both of which must be set when the object is created.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models
{
    public class BrowserExtensionIdsModel
    {
        public required string Chrome { get; set; }

        public required string Edge { get; set; }
    }
}
