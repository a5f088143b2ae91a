/*
 * Bit flags where each member is a distinct power of two, so they combine with bitwise OR, for
 * example Settings | Tasks equals 129.
 */
using System;

namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Labels used in agent flags
    /// </summary>
    [Flags]
    public enum FlagTypes
    {
        None = 0,
        Settings = 1,
        Online = 2,
        Licence = 4,
        Reconnect = 8,
        Category = 16,
        Logs = 32,
        Install = 64,
        Tasks = 128,
        Certificate = 256
    }
}
