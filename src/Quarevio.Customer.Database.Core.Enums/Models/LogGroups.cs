/*
 * Two mutable data holders pair an untyped Value with a long Count, and the second also carries a
 * FileSize.
 */
namespace Quarevio.Customer.Database.Core.Models
{
    public class ExternalDevicesLogGroup
    {
        /// <summary>
        /// Because Value is typed object, any value type assigned here is boxed.
        /// </summary>
        public object Value { get; set; }
        public long Count { get; set; }
    }

    public class FileOperationLogGroup
    {
        public object Value { get; set; }
        public long FileSize { get; set; }
        public long Count { get; set; }
    }
}
