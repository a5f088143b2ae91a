/*
 * Policy modes without explicit values, so Block is 0 and Override is 4.
 */
namespace Quarevio.Server.Definitions
{
    public enum PolicyMode
    {
        Block,
        Notify,
        LogOnly,
        Disabled,
        Override
    }
}
