/*
 * Carries a log id, setting module and unsent log count, set by the primary constructor and
 * changeable afterwards through setters.
 */
using Quarevio.Customer.Database.Core.Enums;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class LogsSetModel(string logId, SettingModule module, int unsentLogsCount)
    {
        public string LogId { get; set; } = logId;
        public SettingModule Module { get; set; } = module;
        public int UnsentLogsCount { get; set; } = unsentLogsCount;
    }
}
