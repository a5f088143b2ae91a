/*
 * Pairs a log model of any ILogModel type with a numeric PcId.
 */
using Newtonsoft.Json;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class PcIdLogModel<T> where T : ILogModel
    {
        public long PcId {get; set;}
        public T LogModel {get; set;}

        public PcIdLogModel(long pcId, T logModel)
        {
            PcId = pcId;
            LogModel = logModel;
        }
    }
}
