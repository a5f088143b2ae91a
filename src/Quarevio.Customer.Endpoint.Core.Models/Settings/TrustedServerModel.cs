/*
 * Holds an optional domain; the parameterless constructor leaves Domain null.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class TrustedServerModel
    {
        public string? Domain { get; set; }

        public TrustedServerModel()
        {

        }

        public TrustedServerModel(string domain)
        {
            Domain = domain;
        }
    }
}
