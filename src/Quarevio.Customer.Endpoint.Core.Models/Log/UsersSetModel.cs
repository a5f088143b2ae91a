/*
 * Wraps a UserTreeModel list, which stays null until assigned.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class UsersSetModel
    {        
        public List<UserTreeModel> Users { get; set; }    
    }
}
