/*
 * Lists eight COM-visible action contexts, numbered from None (0) to CancelByProcess (7).
 */
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Definitions
{
    [ComVisible(true)]
    public enum ActionContext
    {
        None = 0,
        OverrideUserDefined = 1,
        OverrideOneTimeException = 2,
        OverrideNotSensitive = 3,
        OverrideAuthorized = 4,
        NotificationCancel = 5,
        NotificationContinue = 6,
        CancelByProcess = 7
    }
}
