namespace Quarevio.Server.Definitions;

/// <summary>
/// Defines behavior classification classes.
/// </summary>
public enum BehaviorClass
{
    /// <summary>
    /// Uncategorized is 0, so it is the default.
    /// </summary>
    Uncategorized = 0,
    Business = 1,
    NonBusiness = 2,
    Suspicious = 3
}
