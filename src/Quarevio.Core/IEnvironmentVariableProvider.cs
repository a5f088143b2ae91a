using System;

namespace Quarevio.Core;

/// <summary>
///     Used for access to environment variables.
/// </summary>
public interface IEnvironmentVariableProvider
{
    /// <summary>
    /// Returns null when the variable is not set in that scope.
    /// </summary>
    string GetEnvironmentVariable(string variable, EnvironmentVariableTarget target);
    string GetEnvironmentVariable(string variable);
}
