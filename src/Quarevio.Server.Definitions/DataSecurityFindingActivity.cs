/*
 * Finding activity: Unknown through Suppressed take 0 to 4 by declaration order, and Other is 99.
 */
namespace Quarevio.Server.Definitions;

public enum DataSecurityFindingActivity
{
    Unknown,
    Create,
    Update,
    Close,
    Suppressed,
    Other = 99
}
