/*
 * Extends the log set header with a typed payload. It is built either from all fields or by
 * copying the three header fields of an existing LogsSetModel.
 */
using Newtonsoft.Json;
using Quarevio.Customer.Database.Core.Enums;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class LogsSetDataModel<T> : LogsSetModel
        where T : class
    {
        public T Data { get; set; }

        [JsonConstructor]
        public LogsSetDataModel(string logId, SettingModule module, int unsentLogsCount, T data) : base(logId, module, unsentLogsCount)
        {
            Data = data;
        }

        /// <summary>
        /// Reads model's properties directly, so a null model throws.
        /// </summary>
        public LogsSetDataModel(LogsSetModel model, T data) : base(model.LogId, model.Module, model.UnsentLogsCount)
        {
            Data = data;
        }
    }
}
