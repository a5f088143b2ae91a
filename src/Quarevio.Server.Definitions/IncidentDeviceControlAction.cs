/*
 * Repeats DeviceControlAction's numbers, including the gap at 4, and adds Mixed 100.
 */
namespace Quarevio.Server.Definitions
{
    public enum IncidentDeviceControlAction
    {
        NotSet = 0,
        Allow = 1,
        Log = 2,
        Notify = 3,
        Deny = 5,
        ReadOnly = 6,

        Mixed = 100
    }
}
