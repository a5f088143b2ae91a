/*
 * Wraps log batches. LogSetModel carries an optional id, a module and a count. LogSetDataModel
 * adds typed data and takes its count from that data's LogCount, while LogSetBulkModel carries its
 * data as a string with an explicit count and size.
 */
using Newtonsoft.Json;
using Quarevio.Customer.Database.Core.Enums;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class LogSetModel
    {
        public string? LogId { get; set; }
        public SettingModule Module { get; set; }
        public int LogCount { get; set; }

        public LogSetModel(string? logId, SettingModule module, int logCount = 0)
        {
            LogId = logId;
            Module = module;
            LogCount = logCount;
        }
    }

    public class LogSetDataModel<T> : LogSetModel where T : ILogModel
    {
        public T? Data { get; set; }

        /// <summary>
        /// Newtonsoft.Json builds the object through this constructor, so LogCount is first taken
        /// from data.LogCount rather than passed in.
        /// </summary>
        [JsonConstructor]
        public LogSetDataModel(string? logId, SettingModule module, T? data) : base(logId, module, data.LogCount)
        {
            Data = data;
        }

        /// <summary>
        /// Copies the id and module from an existing LogSetModel but ignores its LogCount and uses
        /// the count from data instead.
        /// </summary>
        public LogSetDataModel(LogSetModel model, T? data) : base(model.LogId, model.Module, data.LogCount)
        {
            Data = data;
        }
    }

    public class LogSetBulkModel : LogSetModel
    {
        public int Size { get; set; }
        public string? Data { get; set; }

        public LogSetBulkModel(string? logId, SettingModule module, int logCount, int size, string? data) : base(logId, module, logCount)
        {
            Size = size;
            Data = data;
        }
    }
}
