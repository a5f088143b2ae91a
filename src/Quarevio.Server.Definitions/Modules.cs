/*
 * Module bit flags; Dlp and Supervisor hold the opposite bits from LicenseModules.
 */
using System;

namespace Quarevio.Server.Definitions
{
    [FlagsAttribute]
    public enum Modules
    {
        Auditor = 1,
        Dlp = 2,
        Supervisor = 4,
        FileGuard = 8,
        FileGuardInsight = 16,
    }
}
