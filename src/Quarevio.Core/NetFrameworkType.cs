/*
 * Three .NET target versions with explicit numeric values 0 to 2.
 */
namespace Quarevio.Core;

public enum NetFrameworkType
{
    Net5_0 = 0,
    Net6_0 = 1,
    Net8_0 = 2
}
