/*
 * Six COM-visible notification telemetry events, implicitly numbered from Display (0) to
 * DifferentPosition (5).
 */
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Definitions
{
    [ComVisible(true)]
    public enum NotificationTelemetry
    {
        Display,
        DetailsOpened,
        CloseAction,
        Close,
        RememberedDecision,
        DifferentPosition,
    }
}
