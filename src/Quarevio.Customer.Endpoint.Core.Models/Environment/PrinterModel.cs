/*
 * Describes printers on an endpoint. The required modifier forces Name to be set when an object is
 * created, the other text fields are optional, and PrintersSetModel holds the list, which starts
 * empty.
 */
using Quarevio.Server.Definitions;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment
{
    public class PrinterModel
    {
        public required string Name { get; set; }
        public string? UniqueName { get; set; }
        public string? Driver { get; set; }
        public string? Port { get; set; }
        public PrinterType Type { get; set; }
        public PrinterNetworkType? NetworkType { get; set; }
    }

    public class PrintersSetModel
    {
        public List<PrinterModel> Printers { get; set; } = new();
    }
}
