/*
 * Names telemetry event types for file operations, numbered upward from ExpandDetails as 0.
 */
namespace Quarevio.Customer.Database.Core.Enums;

public enum TelemetryFileOperationEventType
{
    ExpandDetails,
    Export,
    CreateRule,
    ChangeRiskLevelToHigh,
    ChangeRiskLevelToInfo,
    LogRiskReasonHover,
    ConfirmRiskLevel,
}
