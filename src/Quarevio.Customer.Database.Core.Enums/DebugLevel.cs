namespace Quarevio.Customer.Database.Core.Enums
{
    public enum DebugLevel
    {
        /// <summary>
        /// Higher means more severe; Disabled is far above Important so it suppresses every level.
        /// </summary>
        Verbose   = 100,       // 0x00000064
        Debug     = 200,       // 0x000000C8
        /// <summary>
        /// Derived from Debug: Info 400, Warning 600, Error 800, Critical 1000.
        /// </summary>
        Info      = Debug * 2, // 0x00000190
        Warning   = Info * 3 / 2,         // 0x00000258
        Error     = Info * 2, // 0x00000320
        Critical  = Error * 5 / 4,       // 0x000003E8
        Important = 1500,
        Disabled  = 10000      // 0x00002710
    }
}
