/*
 * Shared content constants; HashSize evaluates to 1,048,576.
 */
namespace Quarevio.Definitions.Content
{
    public static class Constants
    {
        public const int HashSize = 1024 * 1024;    // 1 MB
    }
}
