/*
 * Plain settable holder for a device's vendor id, product id and serial, filled by the constructor
 * without checks.
 */
namespace Quarevio.Core.Parsing.Models;

public class DevicePath
{
    public string VendorId { get; set; }
    public string ProductId { get; set; }
    public string Serial { get; set; }

    public DevicePath(string vendorId, string productId, string serial)
    {
        VendorId = vendorId;
        ProductId = productId;
        Serial = serial;
    }
}
