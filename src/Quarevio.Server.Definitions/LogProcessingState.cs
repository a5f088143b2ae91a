/*
 * Log processing state; Processing 0 is the default.
 */
namespace Quarevio.Server.Definitions
{
    public enum LogProcessingState
    {
        Processing = 0,
        Finished = 1,
        Failed = 2
    }
}
