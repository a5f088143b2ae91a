/*
 * Bit flags combinable with |; for example, Settings | Logs gives 0x21. None is 0.
 */
using System;

namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// FlagsAttribute makes ToString list the set members, for example "Settings, Logs".
    /// </summary>
    [FlagsAttribute]
    public enum FlagTypes
    {
        // values = 2^n
        None = 0,
        Settings = 0x0000001,
        Online = 0x0000002,
        Licence = 0x0000004,
        Reconnect = 0x0000008,
        Category = 0x0000010,
        Logs = 0x0000020,
        Install = 0x0000040,
        Tasks = 0x0000080,
        Certificate = 0x0000100
    }
}
