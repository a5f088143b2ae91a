/*
 * Holds one user's names, login and domain, whether the user is in that domain, and a
 * SourceOrderId number.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class UserTreeModel
    {
        public long SourceOrderId { get; set; }
        public string Name { get; set; }
        public string CanonicalName { get; set; }
        public string Login { get; set; }
        public string Domain { get; set; }
        public bool IsInDomain { get; set; }
    }
}
