/*
 * Kinds of directory objects, with explicit values 0 to 2.
 */
namespace Quarevio.Server.Definitions;

public enum ActiveDirectoryObjectType
{
    ADNode = 0,
    SecurityGroup = 1,
    Department = 2
}
