/*
 * Names the remote client attached to an ActivityModel record.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class RemoteClientModel
    {
        public string Name { get; set; } = null!;
    }
}
