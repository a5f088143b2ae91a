/*
 * Holds a telemetry URL with two customer GUIDs and a computer id. Newtonsoft.Json builds it
 * through its only constructor, which sets all four values.
 */
using Newtonsoft.Json;
using System;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class TelemetryModel
    {
        public string Url { get; set; }
        public Guid CustomerGuid { get; set; }
        public long ComputerId { get; set; }
        public Guid QuarevioCustomerGuid { get; set; }

        [JsonConstructor]
        public TelemetryModel(string url, Guid customerGuid, long computerId, Guid quarevioCustomerGuid)
        {
            Url = url;
            CustomerGuid = customerGuid;
            ComputerId = computerId;
            QuarevioCustomerGuid = quarevioCustomerGuid;
        }
    }
}
