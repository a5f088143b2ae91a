/*
 * The two customer environment kinds, with fixed integer values.
 */
namespace Quarevio.Server.Definitions
{
    public enum CustomerEnvironmentType
    {
        Nxt = 0,
        One = 1
    }
}
