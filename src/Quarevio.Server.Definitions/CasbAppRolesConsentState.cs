/*
 * App role consent state; Consented is zero, the enum's default value.
 */
namespace Quarevio.Server.Definitions;

public enum CasbAppRolesConsentState
{
    Consented,
    WaitingForConsent
}
