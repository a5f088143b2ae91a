/*
 * Gives log processing states; Processing is 0 and so is the default value.
 */
namespace Quarevio.Customer.Database.Core.Enums;

public enum LogProcessingState
{
    Processing,
    Finished,
    Failed,
}
