/*
 * Health states Protected 0, Degraded 1 and Unprotected 2; Protected is the default.
 */
namespace Quarevio.Server.Definitions
{
    public enum HealthStatus
    {
        Protected = 0,
        Degraded = 1,
        Unprotected = 2
    }
}
