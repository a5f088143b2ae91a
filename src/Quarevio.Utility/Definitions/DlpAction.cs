/*
 * Numbers the DlpAction values 0 to 7 and exposes the enum to COM through ComVisible.
 */
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Definitions
{

    [ComVisible(true)]
    public enum DlpAction
    {
        NotSet = 0,
        Allow = 1,
        Log = 2,
        Notify = 3,
        Crypt = 4,
        ReadOnly = 5,
        DenyOrOverride = 6,
        Deny = 7
    }
}
