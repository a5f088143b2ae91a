/*
 * Families of business applications, numbered implicitly from zero.
 */
namespace Quarevio.Server.Definitions;

public enum BusinessApplicationFamily
{
    Ai,
    Im
}
