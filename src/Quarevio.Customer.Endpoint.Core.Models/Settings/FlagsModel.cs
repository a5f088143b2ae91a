/*
 * Flags model with one value, IsOnline, which is false unless set.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class FlagsModel
{
    public bool IsOnline { get; set; }
}
