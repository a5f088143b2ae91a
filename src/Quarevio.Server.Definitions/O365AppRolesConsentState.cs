/*
 * Consent state of app roles; Consented is 0, the enum's default value.
 */
namespace Quarevio.Server.Definitions
{
    public enum O365AppRolesConsentState
    {
        Consented = 0,
        WaitingForConsent = 1
    }
}
