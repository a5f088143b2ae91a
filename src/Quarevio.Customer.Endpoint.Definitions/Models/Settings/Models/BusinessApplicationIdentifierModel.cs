/*
 * Ties an application Guid to one identifier string and its identifier type, and all three must be
 * set when the object is created.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models
{
    public class BusinessApplicationIdentifierModel
    {
        public required Guid Application { get; set; }

        public required BusinessApplicationIdentifierType IdentifierType { get; set; }

        public required string Identifier { get; set; }
    }
}
