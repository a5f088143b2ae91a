/*
 * Links an application Guid, which must be set, to four optional name fields, any of which may be
 * left null.
 */
namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models
{
    public class BusinessApplicationIdentifierCompoundModel
    {
        public required Guid Application { get; set; }

        public string? CompanyName { get; set; }

        public string? InternalName { get; set; }

        public string? OriginalName { get; set; }

        public string? ProductName { get; set; }
    }
}
