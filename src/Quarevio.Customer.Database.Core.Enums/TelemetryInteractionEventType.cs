/*
 * Names telemetry interaction event types, valued by declaration order from UserDetail at 0, so
 * inserting a member renumbers every member after it.
 */
namespace Quarevio.Customer.Database.Core.Enums;

public enum TelemetryInteractionEventType
{
    UserDetail,
    EventsClickSensitiveData,
    EventsClickWorkspace,
    EventsClickPolicies,
    RiskyEventFilter,
    GoToWorkspaceLogDetail,
    SetSafeZoneLogDetail,
    SetUntrustedZoneLogDetail,
    UserBehaviorDetail,
    ActivityIncidentsUserDetail,
    UnconfirmedRiskyEventFilter,
}
