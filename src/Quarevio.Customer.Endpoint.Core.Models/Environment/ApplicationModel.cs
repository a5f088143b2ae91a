/*
 * Describes an application found on an endpoint: its hash, process and product names, displayed
 * name, type, path, and an optional Id and CategoryId. Log models such as AppLogModel refer to an
 * entry by this Hash. ApplicationsSetModel wraps a list of them, and that list starts null.
 */
using Quarevio.Server.Definitions;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment
{
    public class ApplicationModel
    {
        public int? Id { get; set; }
        public string Hash { get; set; } = null!;
        public string ProcessName { get; set; } = null!;
        public string CompanyName { get; set; } = null!;
        public string ProductName { get; set; } = null!;
        public string InternalName { get; set; } = null!;
        public string OriginalName { get; set; } = null!;
        public string Description { get; set; } = null!;
        public string DisplayedName { get; set; } = null!;
        public ApplicationType Type { get; set; }
        public string Path { get; set; } = null!;
        public long? CategoryId { get; set; }
    }

    public class ApplicationsSetModel
    {
        public List<ApplicationModel> Applications { get; set; }
    }
}
