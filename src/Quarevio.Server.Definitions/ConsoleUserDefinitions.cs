/*
 * Two fixed lowercase names exposed as compile-time string constants.
 */
namespace Quarevio.Server.Definitions;

public static class ConsoleUserDefinitions
{
   public const string Quarevio = "quarevio";
   public const string Endpoint = "endpoint";
}
