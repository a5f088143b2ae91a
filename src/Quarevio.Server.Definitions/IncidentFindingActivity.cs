/*
 * Kinds of activity on an incident finding; Other sits apart at 99.
 */
namespace Quarevio.Server.Definitions
{
    public enum  IncidentFindingActivity
    {
        Unknown = 0,
        Create = 1,
        Update = 2,
        Close = 3,
        Other = 99
    }
}
