/*
 * Maps the Auditor, Dlp and Supervisor modules to sets of integers; GetModuleNumbers indexes the
 * dictionary directly, so FileGuard or FileGuardInsight throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Quarevio.Customer.Database.Core.Enums
{
    public static class ModuleGroup
    {
        public static HashSet<int> GetModuleNumbers(this Modules module)
        {
            return Groups[module];
        }

        /// <summary>
        /// Auditor and Supervisor sets hold the values 1–7 that include their bit, e.g. 5 = Auditor
        /// | Supervisor; Dlp's set adds 8 and 9.
        /// </summary>
        public static readonly Dictionary<Modules, HashSet<int>> Groups = new Dictionary<Modules, HashSet<int>>
        {
            { Modules.Auditor, new HashSet<int> { 1, 3, 5, 7 } },
            { Modules.Dlp, new HashSet<int> { 2, 3, 6, 7, 8, 9 } },
            { Modules.Supervisor, new HashSet<int> { 4, 5, 6, 7 } },
        };
    }
}
