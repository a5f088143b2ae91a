/*
 * Holds a list of SourceOrderId-to-UserId pairs, given through the primary constructor.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class UsersSetResultModel(List<UsersSetResultMappingModel> usersMapping)
    {
        public List<UsersSetResultMappingModel> UsersMapping { get; set; } = usersMapping;
    }
}
