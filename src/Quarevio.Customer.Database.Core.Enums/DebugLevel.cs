/*
 * Numeric log levels in ascending order from Verbose (100) to Disabled (10000); the hex comments
 * restate each decimal value.
 */
namespace Quarevio.Customer.Database.Core.Enums
{
    public enum DebugLevel
    {
        Verbose   = 100,       // 0x00000064
        Debug     = 200,       // 0x000000C8
        Info      = 400,       // 0x00000190
        Warning   = 600,       // 0x00000258
        Error     = 800,       // 0x00000320
        Critical  = 1000,      // 0x000003E8
        Important = 1500,
        Disabled  = 10000      // 0x00002710
    }
}
