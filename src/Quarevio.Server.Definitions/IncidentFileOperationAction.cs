/*
 * Repeats FileOperationAction's numbers 0 to 6 and adds Mixed 100.
 */
namespace Quarevio.Server.Definitions
{
    public enum IncidentFileOperationAction
    {
        NotSet = 0,
        Allow = 1,
        Test = 2,
        Notify = 3,
        Deny = 4,
        Crypt = 5,
        Override = 6,

        Mixed = 100
    }
}
