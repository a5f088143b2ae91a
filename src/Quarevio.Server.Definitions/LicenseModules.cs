/*
 * Auditor through ShadowCopy are single bits. Mac, Fortinet and Office365 take 129 to 131,
 * matching LicenseTier's product numbers.
 */
using System;

namespace Quarevio.Server.Definitions
{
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
        Office365 = 131
    }
}
