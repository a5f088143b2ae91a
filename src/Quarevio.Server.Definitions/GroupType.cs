/*
 * Group source kinds: Default is 0, then AD is 1 and AAD is 2.
 */
namespace Quarevio.Server.Definitions
{
    public enum GroupType
    {
        Default = 0,
        AD = 1,
        AAD = 2
    }
}
