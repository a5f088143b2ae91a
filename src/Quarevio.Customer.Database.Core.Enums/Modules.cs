using System;

namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Set of possible Endpoint settings modules.
    /// </summary>
    [Flags]
    public enum Modules
    {
        /// <summary>
        /// Bit flags; the numbers must match the keys and set members in ModuleGroup.Groups.
        /// </summary>
        Auditor = 1,
        Dlp = 2,
        Supervisor = 4,
        FileGuard = 8,
        FileGuardInsight = 16,
    }
}
