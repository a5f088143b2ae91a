/*
 * Members from Auditor to ShadowCopy are powers of two from 1 to 128; Mac, Fortinet and Office365
 * follow as 129, 130 and 131.
 */
using System;

namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Licensed modules.
    /// </summary>
    [Flags]
    public enum LicenseModules
    {
        Auditor = 1,
        Supervisor = 2,
        Dlp = 4,
        Quarevio = 8,
        Insight = 16,
        Free = 32,
        Mobile = 64,
        ShadowCopy = 128,
        Mac = 129,
        Fortinet = 130,
        Office365 = 131,
    }
}
