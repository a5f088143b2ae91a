/*
 * How an action came about: none, four override kinds, two notification choices, or cancellation
 * by a process.
 */
namespace Quarevio.Server.Definitions.Dlp
{
    public enum ActionContext
    {
        None = 0,
        OverrideUserDefined = 1,
        OverrideOneTimeException = 2,
        OverrideNotSensitive = 3,
        OverrideAuthorized = 4,
        NotificationCancel = 5,
        NotificationContinue = 6,
        CancelByProcess = 7,
    }
}
