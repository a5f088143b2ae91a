/*
 * Pairs a SourceOrderId, as carried by UserTreeModel, with a user id.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class UsersSetResultMappingModel(long sourceOrderId, long userId)
    {
        public long SourceOrderId { get; set; } = sourceOrderId;
        public long UserId { get; set; } = userId;
    }
}
