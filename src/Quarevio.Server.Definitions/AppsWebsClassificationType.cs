namespace Quarevio.Server.Definitions;

/// <summary>
/// Classification result of an application or web.
/// </summary>
public enum AppsWebsClassificationType
{
   /// <summary>
   /// Risky is 0, so it is also the value of default(T).
   /// </summary>
   Risky = 0,
   Safe = 1,
   Unclassified = 2,
}
