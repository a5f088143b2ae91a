/*
 * Describes one print job: the deny reason, document and printer names, page and copy counts,
 * colour, printer type, duplex and paper settings as integers, and the remaining quota values. No
 * field is nullable, so an unset number reads as 0.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class PrintLogModel
    {
        public PrintDenyReason DenyReason { get; set; }
        public string DocumentName { get; set; }
        public int PageCount { get; set; }
        public int Copies { get; set; }
        public PrintColor Color { get; set; }
        public string PrinterName { get; set; }
        public PrinterType PrinterType { get; set; }
        public int Duplex { get; set; }
        public int PaperSize { get; set; }
        public int PaperHeight { get; set; }
        public int PaperWidth { get; set; }
        public int QuotaRemain { get; set; }
        public int QuotaColorRemain { get; set; }
    }
}
