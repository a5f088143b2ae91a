using System;

namespace Quarevio.Core;

/// <summary>
///     A real implementation of the <see cref="Environment"/> class, which retrieves environment variables.
/// </summary>
public class EnvironmentVariableProvider : IEnvironmentVariableProvider
{
    /// <summary>
    /// Reads the variable from the given scope, so a value set for the user or machine can be found
    /// when the process lacks it.
    /// </summary>
    public string GetEnvironmentVariable(string variable, EnvironmentVariableTarget target)
    {
        return Environment.GetEnvironmentVariable(variable, target);
    }

    /// <summary>
    /// Reads only the current process's environment.
    /// </summary>
    public string GetEnvironmentVariable(string variable)
    {
        return Environment.GetEnvironmentVariable(variable);
    }
}
