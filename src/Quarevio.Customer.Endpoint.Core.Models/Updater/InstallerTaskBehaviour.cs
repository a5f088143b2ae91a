/*
 * Four ways an installer task can respond: no action, retry, ignore conflicts, or ignore
 * everything.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public enum InstallerTaskBehaviour
{
    NoAction,
    TryAgain,
    IgnoreConflict,
    IgnoreAll
}
