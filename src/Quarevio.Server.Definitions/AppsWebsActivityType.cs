namespace Quarevio.Server.Definitions;

/// <summary>
/// Indicates what activity are we referring to.
/// </summary>
public enum AppsWebsActivityType
{
   /// <summary>
   /// The kind of activity being classified.
   /// </summary>
   Application = 0,
   Web = 1,
}
