/*
 * Exception that carries an ActiveDirectoryResult next to its message, so callers can branch on
 * the failure kind.
 */
using Quarevio.Server.Definitions.RestApi;

namespace Quarevio.Server.Definitions.ActiveDirectory;

public class ActiveDirectoryException(string message, ActiveDirectoryResult error) : Exception(message)
{
    public ActiveDirectoryResult Error { get; init; } = error;
}
